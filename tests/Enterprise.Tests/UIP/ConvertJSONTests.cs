using System;
using System.Collections.Generic;
using System.Data;
using AjaxPro;
using Ufida.T.EAP.UIP;
using Xunit;

namespace Enterprise.Tests.UIP
{
    public class ConvertJSONTests
    {
        // A table as a page's script posts it to an [AjaxMethod]: typed columns, values as text.
        private static JavaScriptObject Posted(string json)
        {
            return JavaScriptDeserializer.DeserializeFromJson<JavaScriptObject>(json.Replace('\'', '"'));
        }

        private const string Columns = "'Columns':[{'Name':'Code','__type':'System.String'},{'Name':'Qty','__type':'System.Decimal'},"
            + "{'Name':'Done','__type':'System.Boolean'},{'Name':'ID','__type':'System.Guid'}]";

        [Fact]
        public void TypesTheColumnsAndConvertsTheValues()
        {
            DataTable dt = ConvertJSON.ConvertJSONObjectToDataTable(Posted("{" + Columns + ",'Rows':["
                + "{'Code':'A1','Qty':'2.5','Done':'1','ID':'0f8fad5b-d9cb-469f-a165-70867728950e'},"
                + "{'Code':'','Qty':'','Done':false,'ID':'00000000-0000-0000-0000-000000000000'}]}"));

            Assert.Equal(typeof(decimal), dt.Columns["Qty"].DataType);
            Assert.Equal(new object[] { "A1", 2.5m, true, new Guid("0f8fad5b-d9cb-469f-a165-70867728950e") }, dt.Rows[0].ItemArray);
            // An empty text leaves the cell empty; a boolean is true only for "true" or "1".
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value, false, Guid.Empty }, dt.Rows[1].ItemArray);
        }

        [Fact]
        public void FilteredFieldsAndMissingValuesStayOut()
        {
            DataTable dt = ConvertJSON.ConvertJSONObjectToDataTable(Posted("{" + Columns + ",'Rows':[{'Code':'A1','Done':'true'}]}"), new List<string> { "ID" });

            Assert.False(dt.Columns.Contains("ID"));
            Assert.Equal(new object[] { "A1", DBNull.Value, true }, dt.Rows[0].ItemArray);

            DataTable schema = new DataTable();
            schema.Columns.Add("Code", typeof(string));
            schema.Columns.Add("Count", typeof(int));
            schema.Columns.Add("Note", typeof(string));
            dt = ConvertJSON.ConvertJSONObjectToDataTable(schema, Posted("{'Rows':[{'Code':'B2','Count':null,'Note':'n'}]}"), new List<string> { "Note" });

            Assert.Equal(new object[] { "B2", DBNull.Value, DBNull.Value }, dt.Rows[0].ItemArray);
        }

        [Fact]
        public void AMissingGuidAndANullNumberLeaveTheirCellsEmpty()
        {
            DataTable dt = ConvertJSON.ConvertJSONObjectToDataTable(Posted("{" + Columns + ",'Rows':[{'Code':'A1','Done':'true'}]}"), new List<string>());
            Assert.Equal(new object[] { "A1", DBNull.Value, true, DBNull.Value }, dt.Rows[0].ItemArray);

            DataTable schema = new DataTable();
            schema.Columns.Add("Code", typeof(string));
            schema.Columns.Add("Qty", typeof(decimal));
            dt = ConvertJSON.ConvertJSONObjectToDataTable(schema, Posted("{'Rows':[{'Code':'B2','Qty':null}]}"), new List<string>());
            Assert.Equal(new object[] { "B2", DBNull.Value }, dt.Rows[0].ItemArray);
        }

        [Fact]
        public void ANullOrMissingValueLeavesItsCellEmpty()
        {
            // A grid posts an empty cell of a row as null.
            string posted = "{" + Columns + ",'Rows':[{'Code':'A1','Qty':null,'Done':'1','ID':null}]}";
            DataTable dt = ConvertJSON.ConvertJSONObjectToDataTable(Posted(posted));
            Assert.Equal(new object[] { "A1", DBNull.Value, true, DBNull.Value }, dt.Rows[0].ItemArray);
            dt = ConvertJSON.ConvertJSONObjectToDataTable(Posted(posted), new List<string>());
            Assert.Equal(new object[] { "A1", DBNull.Value, true, DBNull.Value }, dt.Rows[0].ItemArray);

            DataTable schema = new DataTable();
            schema.Columns.Add("Code", typeof(string));
            schema.Columns.Add("Qty", typeof(decimal));
            schema.Columns.Add("Note", typeof(string));
            dt = ConvertJSON.ConvertJSONObjectToDataTable(schema, Posted("{'Rows':[{'Code':'B2','Qty':null}]}"));
            Assert.Equal(new object[] { "B2", DBNull.Value, DBNull.Value }, dt.Rows[0].ItemArray);
        }
    }
}
