using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.WL;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.SystemObject;
using Ufida.T.TUFO.FormReport.DTO;
using Xunit;

namespace Enterprise.Tests.FormReport
{
    /// <summary>
    /// The report page (060) and its save code, the cloud template import (012) and the data
    /// imports (035, 037), through the pages' own classes with the tests' report services.
    /// </summary>
    public class ReportPageTests : IDisposable
    {
        private const string T = "9e0c6a37-63c1-4a6b-9c2a-3d5e0f7a1b2c";
        private const string R = "4f1d2c3b-5a69-4788-9e0f-a1b2c3d4e5f6";

        // A sheet of 2 columns and 3 rows as the page's script posts it; B3 is a formula.
        private const string Cells = "[{\"R\":1,\"C\":1,\"T\":\"s\",\"V\":\"项目\"},{\"R\":1,\"C\":2,\"T\":\"s\",\"V\":\"金额\"},"
            + "{\"R\":2,\"C\":1,\"T\":\"s\",\"V\":\"收入\"},{\"R\":2,\"C\":2,\"T\":\"n\",\"V\":\"100\"},"
            + "{\"R\":3,\"C\":1,\"T\":\"s\",\"V\":\"合计\"},{\"R\":3,\"C\":2,\"T\":\"f\",\"F\":\"B2*2\",\"V\":\"200\"}]";

        private const string DataXml = "<ReportModel><Sheet Index=\"0\"><Total rows=\"3\" cols=\"2\" />"
            + "<Cell row=\"2\" col=\"1\">收入</Cell><Cell row=\"2\" col=\"2\">100</Cell></Sheet></ReportModel>";

        private readonly IDisposable session;

        public ReportPageTests()
        {
            FormReportServices.Clear();
            WLServices.Answers.Clear();
            UserSession userSession = new UserSession(Guid.NewGuid().ToString());
            userSession.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "3", PersonName = "王", IsLogin = true, LoginDate = new DateTime(2024, 3, 5) });
            session = userSession.Register();
            FormReportServices.Templates[T] = new ReportTemplateBasicDTO { TemplateID = T, Name = "利润表", SubSysId = "GL", MenuCode = "GL0801" };
            WLServices.Answers["IPeriodService.GetEnableYearAndPeriod"] = a => "2024.1";
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            HttpContext.Current = null;
            session.Dispose();
        }

        [Fact]
        public void ReportPageShowsItsToolbarsAndOpensTheTemplateOrTheReport()
        {
            WLServices.Answers["IHoldFunctionAuthService.IsHasAuth"] = a => (string)a[1] == "GL0801" || (string)a[1] == "FIR01";
            WLServices.Answers["IOperationService.GetOperation"] = a => PrivilegeSite.Table("Id,ParentId,OperationName,Title,ToolTip,Visibility",
                new object[] { "10", "", "File", "文件", "", "true" }, new object[] { "11", "10", "Save", "保存", "", "true" }, new object[] { "12", "", "past", "粘贴", "", "true" });
            WLServices.Answers["IOperationService.GetButtons"] = a => new List<ToolButtonInfo> { new ToolButtonInfo { Name = "cmdFileSave", Title = "保存", ToolTip = "general/save.gif" } };

            ReportPage template = Run<ReportPage>("OperatorType=Template&SubSysId=GL&infoId=" + T);
            Assert.Contains("$T.Bap.UI.Toolbar.Create('toolbarContainer'", template.Startup("__toolbar"));
            Assert.Contains("保存", template.Startup("__toolbar"));
            Assert.Contains("id=\"cmdFileSave\"", template.Field("generalToolBar"));
            Assert.Contains("ReportPage.Download('" + T + "', 'Template')", template.Field("clientScript"));

            FormReportServices.Reports[R] = new ReportBasicDTO { ReportID = R, TemplateId = T, ReportFlag = ReportFlagDTO.Draft };
            FormReportServices.ReportData[R] = new List<ReportDataDTO> { new ReportDataDTO { Rows = 3, Cols = 2, TemplateChanged = TemplateChangeFlagDTO.Changed, ReportData = DataXml } };
            ReportPage report = Run<ReportPage>("OperatorType=Update&infoId=" + R);
            Assert.Contains("ReportPage.Download('" + R + "', 'Update')", report.Field("clientScript"));
            Assert.Contains("SetRows(3,0)", report.Field("clientScript"));
            Assert.Contains("{\"R\":\"2\",\"C\":\"2\",\"F\":\"\",\"T\":\"100\"}", report.Field("calcReportjs"));
            Assert.Contains("id=\"cmdFileSave\"", report.Field("generalToolBar"));

            // Without the right to read the template's menu the page stops.
            FormReportServices.Templates[T].MenuCode = "GL0802";
            Assert.Equal("没有报表操作权限！", Assert.Throws<Exception>(() => Run<ReportPage>("OperatorType=Update&infoId=" + R)).Message);
        }

        [Fact]
        public void SavedTemplateHoldsTheSheetsCellsAndItsFormula()
        {
            ReportPage page = Call<ReportPage>("rows=3&cols=2&curSheet=0");
            Assert.False(page.UpdateAll(T, Cells, 2, 3, 0, "u1"));
            page.Upload(Convert.ToBase64String(new byte[] { 1, 2 }), "ReportTemplate", "", T, "", "GL", "u1", "");

            Assert.True(page.UpdateAll(T, Cells, 2, 3, 0, "u1"));
            ReportTemplateModelDTO model = FormReportServices.Models[T].Single();
            Assert.Equal(new[] { 3, 2 }, new[] { model.Rows, model.Cols });
            foreach (string cell in new[] { "<Cell row=\"1\" col=\"1\">项目</Cell>", "<Cell row=\"2\" col=\"2\">100</Cell>", "<Cell row=\"3\" col=\"2\" formulatext=\"B2*2\">200</Cell>" })
            {
                Assert.Contains(cell, model.TemplateStyle);
            }
            Assert.Contains("<Formula type=\"report\"><cell row=\"3\" col=\"2\" formulatext=\"B2*2\">200</cell></Formula>", FormReportServices.Formulas[T].Single().FormulaText);
            Assert.Equal(new byte[] { 1, 2 }, FormReportServices.Formats[T].TemplateBilloneData);

            Assert.True(page.UpdateTemplateFormula(T, Cells.Replace("B2*2", "B2+SUM(B1:B2)"), 2, 3, 0, "u2"));
            Assert.Contains("formulatext=\"B2+SUM(B1:B2)\"", FormReportServices.Formulas[T].Single().FormulaText);
            Assert.Contains("<Cell row=\"2\" col=\"2\">100</Cell>", FormReportServices.Models[T].Single().TemplateStyle);
            // The page reads the saved formulas back for its formula list.
            Assert.Equal("[{\"R\":\"3\",\"C\":\"2\",\"F\":\"b2+sum(b1:b2)\",\"T\":\"200\"}]", page.GetReportTemplateFormulas(T)[0]);

            Assert.False(page.UpdateTemplateFormula("unknown", Cells, 2, 3, 0, "u3"));
        }

        [Fact]
        public void CloudImportListsTheIndustrysTemplatesAndImportsOneFromItsZip()
        {
            const string list = "[{\"IndustryType\":\"01\",\"IndustryName\":\"工业\",\"Code\":\"a\",\"TemplateTypeCode\":\"001\",\"Name\":\"利润表\",\"Module\":\"GL\",\"Describe\":\"\",\"MinVersion\":\"17\",\"Author\":\"x\",\"Date\":\"2024\",\"FileName\":\"利润表.zip\"},"
                + "{\"IndustryType\":\"01\",\"IndustryName\":\"工业\",\"Code\":\"b\",\"TemplateTypeCode\":\"002\",\"Name\":\"资产负债表\",\"Module\":\"GL\",\"Describe\":\"\",\"MinVersion\":\"17\",\"Author\":\"x\",\"Date\":\"2024\",\"FileName\":\"资产负债表.zip\"}]";
            WLServices.Answers["IBuildInfo.GetProductBuildInfo"] = a => new ProductBuildInfo { ProductVersion = "17.0.0.100" };
            WLServices.Answers["IOssBase.GetObjByUri"] = a => new MemoryStream(((string)a[0]).EndsWith(".json")
                ? Encoding.UTF8.GetBytes(list) : Zip("利润表.cll", new byte[] { 9, 8 }, "<KeyItem Name=\"KeyYear\" />"));

            CloudImport page = Call<CloudImport>("TypeId=ty");
            page.List();
            Assert.Equal(new[] { "利润表", "资产负债表" }, ((DataTable)page.templateList.DataSource).Rows.Cast<DataRow>().Select(row => (string)row["templateName"]));

            string imported = page.HandleZip("利润表.zip", "ty", "01", "云模板");
            Assert.Equal("1&T1", imported);
            Assert.Equal("利润表", FormReportServices.Templates["T1"].Name);
            Assert.Equal(new byte[] { 9, 8 }, FormReportServices.Formats["T1"].TemplateBilloneData);
            Assert.Equal("KeyYear", ((List<ReportKeyWordsDataDTO>)FormReportServices.Saved.Single()).Single().KeyName);

            // A zip whose keyword file doesn't parse imports no template.
            WLServices.Answers["IOssBase.GetObjByUri"] = a => new MemoryStream(Zip("资产负债表.cll", new byte[] { 7 }, "<KeyItem"));
            Assert.StartsWith("0&", page.HandleZip("资产负债表.zip", "ty", "01", "云模板"));
        }

        [Fact]
        public void ImportOfADataFileFillsTheSheetAndItsSaveReachesTheReportData()
        {
            byte[] zip = Zip("月报.xml", Encoding.GetEncoding("gb2312").GetBytes(DataXml), "<KeyItem Name=\"KeyYear\">2024</KeyItem><KeyItem Name=\"KeyMonth\">3</KeyItem>");
            Import page = Run<Import>("m=u&OperatorType=ReportData&TypeId=" + T, "Filedata", "月报.zip", zip);
            string script = page.Field("importScript");
            Assert.Contains("await cellTOBillOne.D(2,2,0,\"100\");", script);
            Assert.Contains("await cellTOBillOne.S(1,2,0,\"收入\");", script);
            Assert.Contains("ReportPage.UpdateReportData(\"7\",dataSource, Cols , Rows , CurSheet,\"\",\"0\")", script);

            Import save = Call<Import>("rows=3&cols=2&curSheet=0");
            Assert.True(save.Upload(Convert.ToBase64String(new byte[] { 5 }), "ReportData", "月报", T, "7", "GL", "0", "", "import", "2024", "3", "总部"));
            Assert.True(save.UpdateReportData("7", Cells, 2, 3, 0, "", "0"));
            Assert.Contains("<Cell row=\"3\" col=\"2\" formulatext=\"B2*2\">200</Cell>", FormReportServices.ReportData["7"].Single().ReportData);
            Assert.Equal(new byte[] { 5 }, FormReportServices.ReportFormats["7"].FormatData);
            Assert.Contains(FormReportServices.KeyWords["7"], k => k.KeyName == "KeyMonth" && k.KeyValue == "3");
            // The session's report is saved once.
            Assert.False(save.UpdateReportData("7", Cells, 2, 3, 0, "", "0"));
        }

        [Fact]
        public void SingleDataFileImportKeepsTheReportForItsSave()
        {
            ImportSingleDataFile page = Run<ImportSingleDataFile>("OperatorType=ReportData&opFlag=importcll&TypeId=" + T, "UploadTemplate", "月报.cll", new byte[] { 3, 4 });
            page.GetType().GetMethod("Button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });
            Assert.Contains("UpdateReportData(\"7\"", page.Field("importScript"));

            HttpContext.Current = new HttpContext(new Posted("TUFO/FormReport/page.aspx", "", null, null, null));
            Assert.True(page.UpdateReportData("7", Cells, 2, 3, 0, "", "0"));
            Assert.Equal("月报", FormReportServices.Reports["7"].ReportName);
            Assert.Equal(new byte[] { 3, 4 }, FormReportServices.ReportFormats["7"].FormatData);
            Assert.Contains("<Cell row=\"2\" col=\"1\">收入</Cell>", FormReportServices.ReportData["7"].Single().ReportData);
        }

        /// <summary>
        /// A zip as the exports write it: the data file and KeyWords.xml naming it, with the keywords given.
        /// </summary>
        private static byte[] Zip(string dataFile, byte[] data, string keyItems)
        {
            MemoryStream zip = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            {
                using (Stream keys = archive.CreateEntry("KeyWords.xml").Open())
                {
                    byte[] xml = Encoding.UTF8.GetBytes("<KeyWords><DataFile FileName=\"" + dataFile + "\" />" + keyItems + "</KeyWords>");
                    keys.Write(xml, 0, xml.Length);
                }
                using (Stream file = archive.CreateEntry(dataFile).Open())
                {
                    file.Write(data, 0, data.Length);
                }
            }
            return zip.ToArray();
        }

        /// <summary>
        /// The page ready for a call of its methods on a request of the query.
        /// </summary>
        private static TPage Call<TPage>(string query) where TPage : Page, new()
        {
            HttpContext.Current = null;
            TPage page = new TPage();
            HttpContext.Current = new HttpContext(new Posted("TUFO/FormReport/page.aspx", query, null, null, null));
            return page;
        }

        /// <summary>
        /// Runs the page's Page_Load on a request of its path under TUFO/FormReport/ with the query
        /// (and a posted file), as the page's request would give it.
        /// </summary>
        private static TPage Run<TPage>(string query, string field = null, string fileName = null, byte[] file = null) where TPage : Page, new()
        {
            HttpContext.Current = null;
            TPage page = new TPage();
            HttpContext.Current = new HttpContext(new Posted("TUFO/FormReport/page.aspx", query, field, fileName, file));
            foreach (object part in new object[] { HttpContext.Current, HttpContext.Current.Request, HttpContext.Current.Response })
            {
                typeof(Page).GetField("_" + part.GetType().Name.Substring(4).ToLower(), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, part);
            }
            typeof(Page).GetField("isPostBack", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, file != null);
            try
            {
                page.GetType().GetMethod("Page_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            return page;
        }

        /// <summary>
        /// A request of a page of the site (/tplus/), with a file posted as the form field when given.
        /// </summary>
        private class Posted : SimpleWorkerRequest
        {
            private const string Boundary = "----report";
            private readonly byte[] body;

            public Posted(string page, string query, string field, string fileName, byte[] file)
                : base("/tplus", AppDomain.CurrentDomain.BaseDirectory, page, query, TextWriter.Null)
            {
                if (file == null)
                {
                    return;
                }
                MemoryStream content = new MemoryStream();
                byte[] head = Encoding.UTF8.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                content.Write(head, 0, head.Length);
                content.Write(file, 0, file.Length);
                byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + Boundary + "--\r\n");
                content.Write(tail, 0, tail.Length);
                body = content.ToArray();
            }

            public override string GetHttpVerbName()
            {
                return body == null ? "GET" : "POST";
            }

            public override string GetKnownRequestHeader(int index)
            {
                if (body != null && index == HeaderContentType)
                {
                    return "multipart/form-data; boundary=" + Boundary;
                }
                if (body != null && index == HeaderContentLength)
                {
                    return body.Length.ToString();
                }
                return base.GetKnownRequestHeader(index);
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return body;
            }

            public override bool IsEntireEntityBodyIsPreloaded()
            {
                return body != null;
            }
        }

        public class ReportPage : FormReport_ReportPage
        {
            public ReportPage()
            {
                DivHelp = new HtmlGenericControl("div");
                DivHelp2 = new HtmlGenericControl("div");
            }

            /// <summary>
            /// The script registered to run at the page's start under the key.
            /// </summary>
            public string Startup(string key)
            {
                object entry = typeof(ClientScriptManager).GetField("startupScriptBlocks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ClientScript);
                for (; entry != null; entry = entry.GetType().GetField("Next").GetValue(entry))
                {
                    if ((string)entry.GetType().GetField("Key").GetValue(entry) == key)
                    {
                        return (string)entry.GetType().GetField("Script").GetValue(entry);
                    }
                }
                return null;
            }
        }

        public class CloudImport : FormReport_CloudImport
        {
            public CloudImport()
            {
                Label1 = new Label();
                lblMsg = new Label();
                drpIndustryType = new DropDownList();
                templateList = new Ufida.T.EAP.WebControls.Grid.MelverelGrid();
            }

            public new Ufida.T.EAP.WebControls.Grid.MelverelGrid templateList
            {
                get { return base.templateList; }
                set { base.templateList = value; }
            }

            /// <summary>
            /// Lists the cloud's templates as the page's first request does (its Templates folder in
            /// the temporary folder, which the page maps from the site's root).
            /// </summary>
            public void List()
            {
                templeFileRoot = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Templates")).FullName;
                typeof(FormReport_CloudImport).GetMethod("BindIndustryType", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            }
        }

        public class Import : FormReport_Import
        {
            public Import()
            {
                lbltip = new Label();
            }
        }

        public class ImportSingleDataFile : FormReport_ImportSingleDataFile
        {
            public ImportSingleDataFile()
            {
                Label1 = new Label();
                Button1 = new Button();
                UploadTemplate = new FileUpload { ID = "UploadTemplate" };
                Controls.Add(UploadTemplate);
            }
        }
    }

    /// <summary>
    /// The report page's formula check as the site serves it.
    /// </summary>
    [Collection("site")]
    public class ReportPageSiteTests
    {
        private readonly Site site;

        public ReportPageSiteTests(Site site)
        {
            this.site = site;
        }

        private string Verify(string formula)
        {
            return (string)site.Call("FormReport_ReportPage", "VerifyFormula", Newtonsoft.Json.JsonConvert.SerializeObject(new { formulaText = formula }))["value"];
        }

        [Fact]
        public void VerifyFormulaAnswersAMalformedFormulaWithWhatIsWrong()
        {
            Assert.Equal("公式错误：括号不匹配！", Verify("SUM(B1:B2"));
            Assert.Equal("公式错误：括号不匹配！", Verify("B2)*2"));
            Assert.Equal("公式错误：运算符“*”缺少运算对象！", Verify("B2+*3"));
            Assert.Equal("公式错误：公式不完整！", Verify("B2*"));
            Assert.Equal("公式错误：引号不匹配！", Verify("get(\"利润表,1)"));
            Assert.Equal("公式不能为空！", Verify(" "));
            Assert.Equal(string.Empty, Verify("-B2+SUM(B1:B2)*2"));
        }
    }

    internal static class PageFields
    {
        /// <summary>
        /// A text field of the page (its script and toolbars).
        /// </summary>
        public static string Field(this Page page, string name)
        {
            for (Type type = page.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (string)field.GetValue(page);
                }
            }
            throw new MissingFieldException(page.GetType().Name, name);
        }
    }
}
