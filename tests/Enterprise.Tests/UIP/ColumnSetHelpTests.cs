using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI.WebControls;
using Smart.Web.UI.WebControls;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.AppBase;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Interface;
using Xunit;

namespace Enterprise.Tests.UIP
{
    /// <summary>
    /// The saved column sets of the tests' process (named in its SpereFramework.config): one
    /// layout table, and the width last saved.
    /// </summary>
    public class ColumnSetService : IColumnSetService
    {
        public static DataTable Layout;
        public static DataTable Columns;
        public static DataTable Solution;
        public static int SavedWidth;

        public UFTable GetGridValidFieldsInfor(string c, string u, string s, string m, string d, string b, bool all) { return new UFTable { DataTable = Layout.Copy() }; }
        public bool ChangeGridColumnWidth(string u, string s, string f, int width) { SavedWidth = width; return true; }
        public NameValueCollection GetColumnSetPrecisionFields(string s) { return new NameValueCollection { { "Sale.Amount", "1" } }; }
        public Dictionary<string, string> GetDropDownGridAllColumns() { throw new NotImplementedException(); }
        public Dictionary<string, string> GetDropDownGridAllMatchModes() { throw new NotImplementedException(); }
        public UFTable GetGridValidFieldsInfor(string c, string u, string s, string m, string d, string b, bool all, string v) { throw new NotImplementedException(); }
        public UFTable GetGridValidFieldsInfor(string c, string u, string s, string m, string d, string b, bool all, int p) { throw new NotImplementedException(); }
        public UFTable GetGridValidFieldsInfor(string c, string u, string s, string m, string d, string b, bool all, string v, int p) { throw new NotImplementedException(); }
        public string GetSumFieldsByColumnSet(string d, string s, string b) { throw new NotImplementedException(); }
        public string GetSumFieldsByColumnSet(string d, string s, string b, int p) { throw new NotImplementedException(); }
        public bool ChangeGridColumnWidth(string u, string s, string f, int w, int p) { throw new NotImplementedException(); }
        public bool ChangeGridColumnOrder(string u, string s, string l, string r) { throw new NotImplementedException(); }
        public bool ChangeGridColumnOrder(string u, string s, string l, string r, int p) { throw new NotImplementedException(); }
        public bool ChangeGridColumnOrderForSmartGrid(string u, string s, string l, string r) { throw new NotImplementedException(); }
        public string[] GetNeedSumColumnCollection(string u, string s) { throw new NotImplementedException(); }
        public string GetSortClauseFromColumnSet(string u, string s) { throw new NotImplementedException(); }
        public string GetSortClauseFromColumnSet(string u, string s, bool b) { throw new NotImplementedException(); }
        public string GetSortClauseFromColumnSet(string u, string s, bool b, int p) { throw new NotImplementedException(); }
        public string GetSortClauseFromColumnSet(string u, string s, string d) { throw new NotImplementedException(); }
        public string GetSortClauseFromColumnSet(string u, string s, string d, bool b) { throw new NotImplementedException(); }
        public string GetSortClauseFromColumnSet(string u, string s, string d, int p) { throw new NotImplementedException(); }
        public bool SetColumnSetFieldDisplayValue(string s, string f, bool v) { throw new NotImplementedException(); }
        public bool SetColumnSetFieldSystemValue(string s, string f, bool v) { throw new NotImplementedException(); }
        public string GetSelectFieldsByColumnSet(string d, string s, string b) { throw new NotImplementedException(); }
        public string GetSelectFieldsByColumnSet(string d, string s, string b, int p) { throw new NotImplementedException(); }
        public bool SetColumnSetFieldPrecisionValue(string s, string f, int p) { throw new NotImplementedException(); }
        public UFTable GetColumnSetTable(string s, string u, bool d, string a, bool all, string b, bool head, int? p) { return new UFTable { DataTable = Columns.Copy() }; }
        public UFTable GetColumnSetTable(string s, string u, bool d, string a, bool all, string b, int? p) { return new UFTable { DataTable = Columns.Copy() }; }
        public UFTable GetColumnSetTable(string s, string u, bool d, string a, bool all, string b, string v, int? p) { return new UFTable { DataTable = Columns.Copy() }; }
        public UFTable GetColumnSetSolutionTable(string s, string u, bool d, string a) { return new UFTable { DataTable = Solution.Copy() }; }
        public UFTable GetColumnSetSolutionTable(string s, string u, bool d, string a, int p) { return new UFTable { DataTable = Solution.Copy() }; }
        public bool GetColumnSetIsRearch(string s, string u) { return true; }
        public List<Dictionary<string, string>> GetRefInfoByRuleValue(string v) { throw new NotImplementedException(); }
        public void SetRefInfoByRuleValue(string k, string v) { throw new NotImplementedException(); }
        public UFTable GetRefCurrentSearchColumnsTable(string c, string s, string u, string d, string b, string f) { throw new NotImplementedException(); }
    }

    public class ColumnSetHelpTests
    {
        private static readonly string[] fields = { "id", "idParent", "Field", "Caption", "AttachmentType", "Width", "Align", "Fixed", "Precision", "FieldType",
            "ColumnFormatString", "IsSystem", "IsTotal", "Display", "MustSelect", "NeedReSetBooleanTxt", "BooleanTxt" };

        private static DataTable Layout(params string[][] rows)
        {
            DataTable layout = new DataTable();
            foreach (string field in fields)
            {
                layout.Columns.Add(field);
            }
            layout.Columns.Add("IsControlValidDecimal", typeof(bool));
            foreach (string[] row in rows)
            {
                layout.Rows.Add(row);
            }
            return layout;
        }

        private static UserSession.Registration SignedIn()
        {
            UserSession session = new UserSession(Guid.NewGuid().ToString());
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "u1", DataSource = "UFTData_1", IsLogin = true });
            return session.Register();
        }

        [Fact]
        public void SavedLayoutBecomesTheGridsColumns()
        {
            ColumnSetService.Layout = Layout(
                new[] { "1", "", "Sale", "Sale", "", "", "", "0", "", "", "", "False", "", "True", "", "", "" },
                new[] { "2", "1", "Sale.Amount", "Amount", "", "120", "1", "0", "2", "decimal", "{#,##0.00}", "False", "True", "True", "", "", "" },
                new[] { "3", "", "Code", "Code", "", "", "0", "1", "", "", "", "", "", "False", "True", "", "" },
                new[] { "4", "", "Rate", "Rate", "", "", "", "false", "", "", "0%", "True", "True", "True", "", "", "" },
                new[] { "5", "", "Date", "Date", "", "", "", "0", "", "", "{yyyy-MM-dd}", "", "", "True", "", "True", "是|否" });
            object raised = null;
            AppManager.Web["Ufida.T.EAP.Voucher.RAPLoadColSetInfo/SaleList"] = (sender, e) => raised = e.Data;
            SmartGrid grid = new SmartGrid();

            using (SignedIn())
            {
                Assert.True(ColumnSetHelp.SetGridColumns(grid, "u1", "", "SaleList", "", "", ""));
            }

            // A parent with children is hidden and its caption follows each child's.
            Assert.False(grid.Columns.FromColumnName("Sale").Visible);
            SmartGridColumn amount = grid.Columns.FromColumnName("Sale_Amount");
            Assert.Equal(new object[] { "AmountSale", 120.0, HorizontalAlign.Right, "System.Double", 2, "#,##0.00", true },
                new object[] { amount.HeaderText, amount.Width.Value, amount.HorizontalAlign, amount.DataType, amount.Scale, amount.Format, amount.AllowTotal });
            // Fixed columns are frozen; MustSelect shows a column that Display hides.
            SmartGridColumn code = grid.FrozenColumns.FromColumnName("Code");
            Assert.Equal(new object[] { 90.0, HorizontalAlign.Left, true }, new object[] { code.Width.Value, code.HorizontalAlign, code.Visible });
            // A system column stays hidden and untotalled; "%" formats as a percent.
            SmartGridColumn rate = grid.Columns.FromColumnName("Rate");
            Assert.Equal(new object[] { false, false, "Percent", HorizontalAlign.Center }, new object[] { rate.Visible, rate.AllowTotal, rate.Format, rate.HorizontalAlign });
            SmartGridColumn date = grid.Columns.FromColumnName("Date");
            Assert.Equal(new object[] { "System.DateTime", "yyyy-MM-dd", "是|否" }, new object[] { date.DataType, date.Format, date.BooleanText });
            Assert.Equal(5, ((DataTable)raised).Rows.Count);
        }

        [Fact]
        public void WidthIsAtLeastSevenAndDataIsFormattedByTheLayout()
        {
            ColumnSetService.Layout = Layout(new[] { "1", "", "Paid", "Paid", "", "", "", "0", "", "", "", "", "", "True", "", "1", "Yes|No" });
            DataTable data = new DataTable();
            data.Columns.Add("Sale_Amount", typeof(decimal));
            data.Columns.Add("Paid", typeof(bool));
            data.Rows.Add(2.46m, true);
            data.Rows.Add(1.04m, false);

            UFTable formatted;
            using (SignedIn())
            {
                ColumnSetHelp.ChangeGridColumnWidth("u1", "SaleList", "Code", 3);
                formatted = ColumnSetHelp.FormatGridDataByColumnSet(new UFTable { DataTable = data }, "u1", "SaleList");
            }

            Assert.Equal(7, ColumnSetService.SavedWidth);
            Assert.Equal(new object[] { 2.5m, "Yes" }, formatted.DataTable.Rows[0].ItemArray);
            Assert.Equal(new object[] { 1.0m, "No" }, formatted.DataTable.Rows[1].ItemArray);
        }

        [Fact]
        public void PrecisionThatIsNotAWholeNumberStopsTheLayout()
        {
            ColumnSetService.Layout = Layout(new[] { "1", "", "Qty", "Qty", "", "", "", "0", "2.5", "", "", "", "", "True", "", "", "" });

            using (SignedIn())
            {
                Assert.Throws<Exception>(() => ColumnSetHelp.SetGridColumns(new SmartGrid(), "u1", "", "QtyList", "", "", ""));
            }
        }
    }
}
