using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using Enterprise.Tests.AA;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.EAP.WebControls.Grid;
using Xunit;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// The card designer's table design page (077) on a table of the tests' grid service.
    /// </summary>
    public class TableDesignTests
    {
        private static TableColumnInfo Column(int id, string name, bool userDef, int sort)
        {
            return new TableColumnInfo { ID = id, Name = name, Title = name, ShowSysField = true, AllowUserDef = userDef, SortDirection = sort, Width = 80 };
        }

        private static void Invoke(CommonPage_CardDesigner_TableDesign page, string handler)
        {
            typeof(CommonPage_CardDesigner_TableDesign).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(page, new object[] { page, EventArgs.Empty });
        }

        [Fact]
        public void TheDefinableColumnsAreListedAndTheEditsSaved()
        {
            TableInfo table = new TableInfo { ID = 9, Name = "SaleOrderDetail" };
            table.Columns.Add(Column(1, "Qty", true, 1));
            table.Columns.Add(Column(2, "Code", false, 0));
            table.Columns.Add(Column(3, "freeitem0", true, 2));
            CardDesignerServices.Table = table;
            using (AAPage.SignedIn())
            {
                var page = AAPage.Prepare<CommonPage_CardDesigner_TableDesign>("TableName=SaleOrderDetail");
                MelverelGrid grid = page.Get<MelverelGrid>("MelverelGrid1");
                // Outside the site the grid's client id can't come from the web configuration.
                grid.ClientIDMode = ClientIDMode.AutoID;
                Invoke(page, "Page_Load");
                DataTable rows = ((DataView)grid.DataSource).Table;

                // Only the columns the user may set up; sort codes shown as their names.
                Assert.Equal(new[] { "Qty|降序", "freeitem0|无排序" }, rows.Rows.Cast<DataRow>().Select(r => r["Name"] + "|" + r["OrderModeName"]));

                rows.Rows[0]["Title"] = "件数";
                rows.Rows[0]["OrderModeName"] = "升序";
                rows.Rows[0]["Visible"] = false;
                rows.Rows[0]["CtlIndex"] = 4;
                grid.DataSource = rows;
                Invoke(page, "btnSave_Click");
            }

            TableColumnInfo saved = CardDesignerServices.Saved.Columns[0];
            Assert.Equal(new object[] { "件数", 0, false, 4, DTOStatus.Modified }, new object[] { saved.Title, saved.SortDirection, saved.Visible, saved.ColIndex, saved.Status });
            Assert.Equal(DTOStatus.Unchanged, CardDesignerServices.Saved.Columns[1].Status);
            Assert.Equal(DTOStatus.Modified, CardDesignerServices.Saved.Status);
            Assert.False(CardDesignerServices.SavedWithGroups);
        }
    }
}
