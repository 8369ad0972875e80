using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Enterprise.Tests.UIP;
using Ufida.T.EAP.WebControls.Grid;
using Xunit;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// The column-settings control (013) as its generated class runs it in a host page, on the
    /// saved columns of the tests' ColumnSetService.
    /// </summary>
    public class ColumnSetCtrlTests
    {
        private static DataTable Columns(params object[][] rows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("id");
            table.Columns.Add("idParent");
            table.Columns.Add("Field");
            table.Columns.Add("Align");
            table.Columns.Add("OrderMode");
            table.Columns.Add("IsMergeColumn", typeof(bool));
            table.Columns.Add("ColPos", typeof(int));
            table.Columns.Add("Display", typeof(bool));
            table.Columns.Add("IsSystem", typeof(bool));
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            return table;
        }

        private static DataTable Table(string[] columns, params string[][] rows)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            foreach (string[] row in rows)
            {
                table.Rows.Add(row);
            }
            return table;
        }

        private static ASP.commonpage_columnsetctrl_ascx Load(string query, params string[][] solution)
        {
            ColumnSetService.Layout = Table(new[] { "Field", "Display" }, new[] { "Qty", "True" });
            ColumnSetService.Solution = Table(new[] { "IsShowDetail", "IsFirstShowDetail", "IsTotal" }, solution);
            return CommonControl.Load<ASP.commonpage_columnsetctrl_ascx>(query, control =>
            {
                control.grid = new MelverelGrid();
                control.GridIndex = "0";
                control.strColumnSetKeys = new[] { "SaleList" };
            });
        }

        [Fact]
        public void SavedColumnsAreListedHeadFirstWithTheirNamesAndIndents()
        {
            ColumnSetService.Columns = Columns(
                new object[] { "1", null, "Code", "0", "ASC", true, 2, true, false },
                new object[] { "2", "1", "Qty", "1", "", false, 0, false, false },
                new object[] { "3", null, "Name", "2", "DESC", true, 1, true, false });

            var control = Load("IsShowDetail=true&diableSortFields=Code", new[] { "true", "false", "true" });

            DataTable rows = (DataTable)control.grid.DataSource;
            Assert.Equal(new[] { "Name", "Code", "Qty" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["Field"]));
            Assert.Equal(new[] { "表头|降序|中间对齐|True", "表头|升序|左对齐|False", "明细|无排序|右对齐|True" },
                rows.Rows.Cast<DataRow>().Select(r => r["PartType"] + "|" + r["OrderModeName"] + "|" + r["AlignName"] + "|" + r["CanSetSort"]));
            // The displayed detail row (Display taken from the valid fields) lets detail be shown, indented under its parent.
            Assert.True(control.Get<CheckBox>("cbIsShowDetail").Checked);
            Assert.Equal(new object[] { 1, "1", "2" }, new object[] { rows.Rows[2]["LevelColumn"], rows.Rows[2]["parentRowIndex"], rows.Rows[1]["sonRowIndex"] });
            Assert.NotNull(control.grid.Columns.FromColumnName("IsTotal"));
        }

        [Fact]
        public void GLDocListShowsDetailAndFirstRowUnlessTheSolutionSaysOtherwise()
        {
            ColumnSetService.Columns = Columns(new object[] { "1", null, "Qty", "0", "off", false, 0, true, false });

            var control = Load("ColumnSetKey=GLDocList&IsShowToEnd=false", new[] { "false", "false", "false" }, new[] { "false", "false", "false" });

            // Two solution rows: the GLDocList defaults stay.
            Assert.True(control.Get<CheckBox>("chkShowFirst").Checked && control.Get<CheckBox>("cbIsShowDetail").Checked);
            Assert.False(control.Get<ImageButton>("btTop").Visible || control.Get<ImageButton>("btBottom").Visible);
            Assert.False((bool)((DataTable)control.grid.DataSource).Rows[0]["CanSetSort"]);
            Assert.Null(control.grid.Columns.FromColumnName("IsTotal"));

            control = Load("ColumnSetKey=GLDocList", new[] { "false", "false", "false" });
            Assert.False(control.Get<CheckBox>("cbIsShowDetail").Checked || control.Get<CheckBox>("chkShowFirst").Checked);
            // Without IsShowDetail the detail box is hidden by style, still rendered for the script.
            Assert.Equal("none", control.Get<CheckBox>("cbIsShowDetail").Style["display"]);
        }

        [Fact]
        public void NoSavedColumnsBindNothing()
        {
            ColumnSetService.Columns = Columns();

            var control = Load("", new[] { "true", "true", "true" });

            Assert.Null(control.grid.DataSource);
            Assert.Equal(0, control.grid.Columns.Count);

            // Nor when the detail is asked for.
            control = Load("IsShowDetail=true", new[] { "true", "true", "true" });
            Assert.Null(control.grid.DataSource);
        }
    }
}
