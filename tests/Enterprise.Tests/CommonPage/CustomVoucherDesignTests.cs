using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using AjaxPro;
using Enterprise.Tests.AA;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.Translate;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.WebControls;
using Xunit;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// The voucher design service as the tests answer it: the stored changes are noted.
    /// </summary>
    public class VoucherDesignServices : ServiceAnswers
    {
        public static readonly List<string> Calls = new List<string>();

        public static void UpdateVoucherInfo(string voucherID, string fieldName, object value)
        {
            Calls.Add("voucher " + voucherID + " " + fieldName + "=" + value);
        }

        public static void UpdateVoucherTableInfo(string tableID, string fieldName, object value)
        {
            Calls.Add("table " + tableID + " " + fieldName + "=" + value);
        }

        public static void UpdateTableColumnInfo(string columnID, string fieldName, object value)
        {
            Calls.Add("column " + columnID + " " + fieldName + "=" + value);
        }

        public static void UpdateVoucherInfo(TableInfo tableInfo, List<TableColumnInfo> columns)
        {
            Calls.Add("columns " + tableInfo.Name + " " + string.Join(",", columns.Select(c => c.Name + ":" + c.ColIndex + ":" + c.Title)));
        }

        public static void AllUpdateTitleAndVisable(string dtoProp, string dtoName, string voucherName, string title)
        {
            Calls.Add("title " + dtoProp + " " + dtoName + " " + title);
        }
    }

    /// <summary>
    /// The custom voucher designer (019) on a GL voucher: body Entrys (Summary, AmountDr a sum
    /// column, AmountCr not shown to the designer) and its child table Aux.
    /// </summary>
    public class CustomVoucherDesignTests : IDisposable
    {
        private readonly IDisposable session = AAPage.SignedIn();

        public CustomVoucherDesignTests()
        {
            TranslateVouchers.Table = new TableInfo { Name = "voucherSettingTemplate" };
            foreach (string name in new[] { "AllowNull", "EditReadOnly", "IsSumColumn", "RecordValue", "Visible", "Title" })
            {
                TranslateVouchers.Table.Columns.Add(new TableColumnInfo { Name = name, FieldName = name, Title = name });
            }
            VoucherInfo voucher = new VoucherInfo { ID = 9, Name = "GLDoc", Title = "记账凭证", DtoName = "GLDocDTO", IsAllowUDI = true };
            TableInfo entrys = new TableInfo { ID = 31, Name = "Entrys", Title = "分录", TableType = "Table", DtoName = "EntryDTO" };
            entrys.Columns.Add(Column(1, "Summary", "String", true));
            entrys.Columns.Add(Column(2, "AmountDr", "Decimal", true));
            entrys.Columns.Add(Column(3, "AmountCr", "Decimal", false));
            ((TableColumnInfo)entrys.Columns[1]).IsSumColumn = true;
            ((TableColumnInfo)entrys.Columns[1]).SumOrder = "2";
            entrys.Columns[1].SetDynamicFieldValue("ShowAmountLine", "false");
            TableInfo aux = new TableInfo { ID = 32, Name = "Aux", Title = "辅助", TableType = "ChildTable", ParentTable = "Entrys" };
            aux.SetDynamicFieldValue("ChildGridAncherType", "3");
            voucher.Tables.Add(entrys);
            voucher.Tables.Add(aux);
            TranslateVouchers.Designed = voucher;
            VoucherDesignServices.Calls.Clear();
        }

        public void Dispose()
        {
            TranslateVouchers.Designed = null;
            session.Dispose();
        }

        private static TableColumnInfo Column(int id, string name, string type, bool designed)
        {
            return new TableColumnInfo { ID = id, Name = name, FieldName = name, Title = name, OriginalTitle = name, DtoProp = "Entrys." + name, FieldType = type, ColIndex = id, ShowSysField = true, AllowUserDef = designed, Visible = true };
        }

        // The page holds its tabs' views, as its markup makes it (the footer grid is no control of
        // the markup); their grids' client IDs are read without the web configuration.
        private static DragDesign_CustomVoucherDesign Load(string query)
        {
            DragDesign_CustomVoucherDesign page = AAPage.Prepare<DragDesign_CustomVoucherDesign>(query);
            page.footMelverelGrid = null;
            page.Controls.Add(page.Get<MultiPage>("MultiPage1"));
            page.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            try
            {
                typeof(DragDesign_CustomVoucherDesign).GetMethod("Page_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return page;
        }

        [Fact]
        public void ThePageGivesEachShownTableATabAndReadsTheGLDocOptions()
        {
            DragDesign_CustomVoucherDesign page = Load("VoucherName=GLDoc");
            Assert.Equal("栏目设置", page.Title);
            Assert.Equal(new[] { "分录:Entrys", "辅助:Aux" }, page.Get<TabStrip>("TabStrip1").Tabs.Select(t => t.Text + ":" + t.Value));
            Assert.Equal("LoadData", page.Grids[0].AfterLoadGrid);
            Assert.True(page.Get<System.Web.UI.HtmlControls.HtmlInputButton>("btnAdvanceSet").Visible);
            // The child table is docked (anchor 3); the amounts show no lines.
            Assert.True(page.Get<System.Web.UI.HtmlControls.HtmlInputCheckBox>("ckDockStyle").Checked);
            Assert.Equal("0", page.Get<System.Web.UI.HtmlControls.HtmlInputHidden>("hfckDockStyle").Value);
            Assert.Equal("1", page.Get<System.Web.UI.HtmlControls.HtmlInputHidden>("hfckLineDisplay").Value);

            // A voucher without user-defined items, or UserDefine=0, offers no advanced setting.
            Assert.False(Load("VoucherName=GLDoc&UserDefine=0").Get<System.Web.UI.HtmlControls.HtmlInputButton>("btnAdvanceSet").Visible);
            TranslateVouchers.Designed.IsAllowUDI = false;
            Assert.False(Load("VoucherName=GLDoc").Get<System.Web.UI.HtmlControls.HtmlInputButton>("btnAdvanceSet").Visible);
        }

        [Fact]
        public void TheMetaDataOfATableAreItsDesignableColumnsWithTheirSumTexts()
        {
            DragDesign_CustomVoucherDesign page = Load("VoucherName=GLDoc");
            DataTable table = page.GetVoucherMetaData("GLDoc", "Entrys", "TableInfo");
            Assert.Equal(new[] { "Summary", "AmountDr" }, table.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
            Assert.Equal(ResourceHelper.GetResourceValue("Voucher", "Voucher8141"), table.Rows[1]["SumOrder"]);
            Assert.Equal(new[] { 2, 0 }, page.GetVoucherMetaDataList("GLDoc", "Entrys,,Aux", "TableInfo,,TableInfo").Select(t => t.Rows.Count));
        }

        [Fact]
        public void SavedMetaDataReorderAndRetitleTheColumns()
        {
            DragDesign_CustomVoucherDesign page = Load("VoucherName=GLDoc");
            DataTable table = page.GetVoucherMetaData("GLDoc", "Entrys", "TableInfo");
            table.Rows[0]["Title"] = "摘要";
            table.Rows[0]["CtlIndex"] = 2;
            table.Rows[1]["CtlIndex"] = 1;
            string rows = string.Join(",", table.Rows.Cast<DataRow>().Select(r => "{" + string.Join(",", table.Columns.Cast<DataColumn>()
                .Select(c => "\"" + c.ColumnName + "\":" + (c.DataType == typeof(bool) ? (r[c] is bool && (bool)r[c] ? "true" : "false") : "\"" + r[c] + "\""))) + "}"));
            JavaScriptObject posted = JavaScriptDeserializer.DeserializeFromJson<JavaScriptObject>("{\"Rows\":[" + rows + "]}");

            Assert.True(page.SaveVoucherMetaData("GLDoc", "Entrys", "TableInfo", posted));
            Assert.Equal(new[] { "columns Entrys Summary:2:摘要,AmountDr:1:AmountDr", "title Entrys.Summary GLDocDTO,EntryDTO 摘要" }, VoucherDesignServices.Calls);
        }

        [Fact]
        public void GLDocOptionsStoreTheDockingLinesAndFontOfTheEntries()
        {
            DragDesign_CustomVoucherDesign page = AAPage.Prepare<DragDesign_CustomVoucherDesign>("");
            Assert.True(page.SaveGLDocOptionSetting("GLDoc", "DockStyle:1,LineDisplay:0,font-size:14px;48"));
            Assert.Equal(new[]
            {
                "table 31 DynPropertyString={\"RowHeightString\":48,\"DetailFont\":\"font-size:14px\",\"HeaderFont\":\"font-size:14px\",\"TotalRowFont\":\"font-size:14px\"}",
                "table 32 DynPropertyString={\"ChildGridAncherType\":\"4\"}",
                "column 2 Width=297",
                "column 2 DynPropertyString={\"ShowAmountLine\":\"True\"}",
                "column 3 Width=297",
                "column 3 DynPropertyString={\"ShowAmountLine\":\"True\"}",
            }, VoucherDesignServices.Calls);

            // Other vouchers have no GL options.
            VoucherDesignServices.Calls.Clear();
            Assert.True(page.SaveGLDocOptionSetting("SaleOrder", "DockStyle:1"));
            Assert.Empty(VoucherDesignServices.Calls);
        }

        [Fact]
        public void GLDocOptionsReachTheEntriesAfterTheChildTable()
        {
            // The child table stands before the entries in the voucher's table list.
            TableInfo aux = TranslateVouchers.Designed.Tables[1];
            TranslateVouchers.Designed.Tables.RemoveAt(1);
            TranslateVouchers.Designed.Tables.Insert(0, aux);
            Assert.True(AAPage.Prepare<DragDesign_CustomVoucherDesign>("").SaveGLDocOptionSetting("GLDoc", "DockStyle:0,LineDisplay:1,font-size:12px;30"));
            Assert.Equal(new[]
            {
                "table 32 DynPropertyString={\"ChildGridAncherType\":\"3\"}",
                "table 31 DynPropertyString={\"RowHeightString\":30,\"DetailFont\":\"font-size:12px\",\"HeaderFont\":\"font-size:12px\",\"TotalRowFont\":\"font-size:12px\"}",
            }, VoucherDesignServices.Calls.Where(c => c.StartsWith("table ")));
        }

        [Fact]
        public void TheMetaDataOfAGroupedTableAreEachGroupAndItsColumnByName()
        {
            // 金额 (Amounts) holds 借方 (Dr), which holds the column AmountDr.
            TableInfo entrys = TranslateVouchers.Designed.Tables[0];
            TableColumnGroupInfo amounts = new TableColumnGroupInfo { ID = 40, Name = "Amounts", Title = "金额", ColIndex = 1 };
            TableColumnGroupInfo dr = new TableColumnGroupInfo { ID = 41, Name = "Dr", Title = "借方", ColIndex = 1, Parent = amounts, ParentGroupID = 40 };
            dr.ColumnGroups.Add(new TableColumnGroupInfo { ID = 42, Name = "AmountDrGroup", Title = "AmountDr", ColIndex = 1, Parent = dr, ParentGroupID = 41, Column = entrys.Columns[1], ColumnID = 2 });
            amounts.ColumnGroups.Add(dr);
            entrys.ColumnGroups.Add(amounts);

            DataTable table = Load("VoucherName=GLDoc").GetVoucherMetaData("GLDoc", "Entrys", "TableInfo");
            Assert.Equal(new[] { "40:Amounts:金额::0", "41:Dr:借方:40:1", "2:AmountDr:AmountDr:41:2" },
                table.Rows.Cast<DataRow>().Select(r => r["ID"] + ":" + r["Name"] + ":" + r["Title"] + ":" + r["ParentColumn"] + ":" + r["LevelColumn"]));
        }

        [Fact]
        public void ATitleTakenByAnotherVoucherIsReported()
        {
            TranslateVouchers.AllVouchers = new List<VoucherInfo> { new VoucherInfo { Title = "销货单" } };
            try
            {
                Assert.Equal("1", new DragDesign_CustomVoucherDesign().CheckHasVoucher("销货单"));
                Assert.Equal("0", new DragDesign_CustomVoucherDesign().CheckHasVoucher("记账凭证"));
            }
            finally
            {
                TranslateVouchers.AllVouchers = null;
            }
        }
    }

    [Collection("site")]
    public class CustomVoucherDesignSiteTests
    {
        private readonly Site site;

        public CustomVoucherDesignSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void TheDesignerAnswersThroughAjaxPro()
        {
            // The site's template service (the stand-in) knows no voucher: no title is taken.
            Assert.Equal("0", (string)site.Call("DragDesign_CustomVoucherDesign", "CheckHasVoucher", "{\"strVoucherTitle\":\"销货单\"}")["value"]);
        }
    }
}
