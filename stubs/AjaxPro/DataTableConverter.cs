// The AjaxPro replacement (stubs/AjaxPro): writes a DataTable as the browser's grids read it and
// send it back (ConvertJSON reads it): {"Columns":[{"Name":…,"__type":"System.String"},…],
// "Rows":[{"column":value,…},…]}; a DataSet as {"Tables":[…]}.
using System;
using System.Data;
using Newtonsoft.Json;

namespace AjaxPro
{
    internal class DataTableConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(DataTable).IsAssignableFrom(objectType) || typeof(DataSet).IsAssignableFrom(objectType);
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            DataSet set = value as DataSet;
            if (set == null)
            {
                WriteTable(writer, (DataTable)value, serializer);
                return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName("Tables");
            writer.WriteStartArray();
            foreach (DataTable table in set.Tables)
            {
                WriteTable(writer, table, serializer);
            }
            writer.WriteEndArray();
            writer.WriteEndObject();
        }

        private static void WriteTable(JsonWriter writer, DataTable table, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WritePropertyName("Columns");
            writer.WriteStartArray();
            foreach (DataColumn column in table.Columns)
            {
                writer.WriteStartObject();
                writer.WritePropertyName("Name");
                writer.WriteValue(column.ColumnName);
                writer.WritePropertyName("__type");
                writer.WriteValue(column.DataType.FullName);
                writer.WriteEndObject();
            }
            writer.WriteEndArray();
            writer.WritePropertyName("Rows");
            writer.WriteStartArray();
            foreach (DataRow row in table.Rows)
            {
                writer.WriteStartObject();
                foreach (DataColumn column in table.Columns)
                {
                    writer.WritePropertyName(column.ColumnName);
                    serializer.Serialize(writer, row.IsNull(column) ? null : row[column]);
                }
                writer.WriteEndObject();
            }
            writer.WriteEndArray();
            writer.WriteEndObject();
        }
    }
}
