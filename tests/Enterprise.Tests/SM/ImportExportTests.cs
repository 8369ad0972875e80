using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.WebControls;
using Enterprise.Tests.AA;
using Enterprise.Tests.Privilege;
using Enterprise.Tests.Translate;
using Enterprise.Tests.WL;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.SystemObject;
using Ufida.T.SM.AccountInfo.DTO;
using Xunit;

namespace Enterprise.Tests.SM
{
    internal static class Workbooks
    {
        /// <summary>
        /// A workbook of the member template: its tip row, the titles, then the rows.
        /// </summary>
        public static byte[] Members(string[] titles, params string[][] rows)
        {
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("会员");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("tip");
            foreach (string[] row in new[] { titles }.Concat(rows))
            {
                IRow line = sheet.CreateRow(sheet.LastRowNum + 1);
                for (int c = 0; c < row.Length; c++)
                {
                    line.CreateCell(c).SetCellValue(row[c]);
                }
            }
            MemoryStream stream = new MemoryStream();
            workbook.Write(stream);
            return stream.ToArray();
        }

        /// <summary>
        /// The text of each row of the workbook's sheet, cells joined by "|".
        /// </summary>
        public static List<string> Rows(Stream stream)
        {
            ISheet sheet = WorkbookFactory.Create(stream).GetSheetAt(0);
            List<string> rows = new List<string>();
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                rows.Add(row == null ? string.Empty : string.Join("|", Enumerable.Range(0, Math.Max((int)row.LastCellNum, 0)).Select(c => row.GetCell(c) == null ? string.Empty : row.GetCell(c).ToString())));
            }
            return rows;
        }

        /// <summary>
        /// The rows of the workbook of the name in the zip.
        /// </summary>
        public static List<string> Rows(string zip, string entry)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            using (MemoryStream copy = new MemoryStream())
            {
                archive.GetEntry(entry).Open().CopyTo(copy);
                copy.Position = 0;
                return Rows(copy);
            }
        }
    }

    /// <summary>
    /// The template download (022), the opening-data controls (038, 039) on a page of the tests,
    /// the import log dialog and the export (075) as the site serves them, for the member import
    /// (services answered by the stand-in: the member template's fields are those of the member DTO).
    /// </summary>
    [Collection("site")]
    public class ImportExportSiteTests
    {
        private const string ControlsPage = "tests/Enterprise.Tests/SM/InitializationPage.aspx";
        private readonly Site site;

        public ImportExportSiteTests(Site site)
        {
            this.site = site;
        }

        private HttpResponseMessage PostBack(string button, byte[] workbook)
        {
            string page = site.Get(ControlsPage);
            MultipartFormDataContent form = new MultipartFormDataContent();
            form.Add(new StringContent(Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value), "__VIEWSTATE");
            form.Add(new StringContent("x"), button);
            if (workbook != null)
            {
                form.Add(new ByteArrayContent(workbook), "import$FileUpload1", "members.xlsx");
            }
            return site.Client.PostAsync(ControlsPage, form).Result;
        }

        [Fact]
        public void TemplateDownloadZipsEachTemplateUnderItsName()
        {
            string page = site.Get("022_part/src/DownLoadTemplate.aspx");
            // The page's own proxy: its class as ASP.NET compiled the markup.
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Regex.Match(page, "ajaxpro/ASP\\.[^\"']*\\.ashx").Value) { Content = new StringContent("{\"values\":[\"Member,1\",\"EnumRecord_Color,4\",\"EnumRecord_Size,4\"]}") };
            request.Headers.Add("X-AjaxPro-Method", "GenerateTemplate");
            string zip = (string)JObject.Parse(site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result)["value"];
            string path = Path.Combine(site.Root, "Templates", HttpUtility.UrlDecode(zip));
            try
            {
                // Each enumeration's template is named after the enumeration.
                using (ZipArchive archive = ZipFile.OpenRead(path))
                {
                    Assert.Equal(new[] { "会员.xlsx", "Color.xlsx", "Size.xlsx" }, archive.Entries.Select(e => e.FullName));
                }
                List<string> rows = Workbooks.Rows(path, "会员.xlsx");
                Assert.Equal("AADR_MemberColumnImportTip", rows[0]);
                Assert.Contains("CardCode", rows[1].Split('|'));
                Assert.Contains("Code", rows[1].Split('|'));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SystemImportOffersTheSignedInHeadOfficeItsStoresAndTheVouchersItMayRead()
        {
            string html = site.Get("076_DTS/src/SM/DTS/SYSImportData.aspx");
            // The store template is the head office's; the vouchers' group needs a right on their menus.
            Assert.Contains("<td>门店", html);
            Assert.Contains("id=\"rbtnVoucher\"", html);
        }

        [Fact]
        public void DownloadControlAnswersTheMemberTemplate()
        {
            HttpResponseMessage response = PostBack("down$ButtDown", null);
            Assert.Equal("会员.xlsx", HttpUtility.UrlDecode(response.Content.Headers.GetValues("Content-Disposition").Single().Split('=')[1]));
            Assert.Contains("MemberType", Workbooks.Rows(response.Content.ReadAsStreamAsync().Result)[1].Split('|'));
        }

        [Fact]
        public void ImportControlHandsTheRowsToTheMemberImportWhichRefusesOneWithoutCode()
        {
            string[] titles = { "Code", "Name", "CardCode", "MemberType" };
            string html = PostBack("import$ButtImport", Workbooks.Members(titles,
                new[] { "M001", "张三", "C001", "VIP" }, new[] { "", "王五", "C003", "VIP" }, new[] { "M002", "李四", "C002", "VIP" })).Content.ReadAsStringAsync().Result;
            Assert.Contains("SM/DTS/ImportOperateLog.aspx", html);
            // The import log dialog that the control opens: the counts, and the fail log's link.
            string dialog = site.Get("SM/DTS/ImportOperateLog.aspx");
            Assert.Contains("<td>会员</td><td>2</td><td>1</td>", dialog);
            string link = Regex.Match(dialog, "id=\"FailLogLink\" href=\"\\.\\./\\.\\./([^\"]*)\"").Groups[1].Value;
            List<string> rows;
            try
            {
                rows = Workbooks.Rows(new MemoryStream(site.Client.GetByteArrayAsync(link).Result));
            }
            finally
            {
                File.Delete(Path.Combine(site.Root, HttpUtility.UrlDecode(link)));
            }
            // The fail log: the row the member import refused, with its reason.
            Assert.Equal(3, rows.Count);
            Assert.Contains("王五", rows[2].Split('|'));
            Assert.EndsWith("|AADR_Member_Error_00049", rows[2]);
        }

        [Fact]
        public void ExportDataMethodZipsTheMemberExport()
        {
            Assert.Equal("true", (string)site.Call("SYSExportData", "ExportDataMethod", "{\"voucherName\":\"Member\",\"searchSql\":\"\",\"dispType\":\"1\",\"isContainStop\":false}")["value"]);
            // The export log dialog of this session's export, and the zip it links.
            string dialog = site.Get("SM/DTS/ExportOperateLog.aspx?sid=" + site.Cookies.GetCookies(site.Client.BaseAddress)["EAPSessionId"].Value);
            Assert.Contains("<td>会员</td>", dialog);
            string zip = Path.Combine(site.Root, HttpUtility.UrlDecode(Regex.Match(dialog, "id=\"FailLogLink\" href=\"\\.\\./\\.\\./([^\"]*)\"").Groups[1].Value));
            try
            {
                Assert.Contains("Code", Workbooks.Rows(zip, "会员.xlsx")[1].Split('|'));
            }
            finally
            {
                File.Delete(zip);
            }
        }
    }

    /// <summary>
    /// The template tree (022) and the system import (076) with the services answered by
    /// WLServices and the member template of the tests' registry.
    /// </summary>
    public class ImportExportTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ImportExportTests" + Guid.NewGuid().ToString("N"));

        public ImportExportTests()
        {
            WLServices.Answers.Clear();
            WLServices.Answers["IUserService.GetCurrentUser"] = args => new UserDTO { ID = 2, IdMarketingOrgan = 0 };
            WLServices.Answers["IAccountOptionService.GetAccountInfo"] = args => new AccInformationDTO { Value = "0" };
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
            TranslateVouchers.Designed = null;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Makes the page. Making it puts System.Web's configuration in place of the tests' (see
        /// Site.cs), which the readers of the workbooks and of the template registry can't read
        /// outside the site: the tests' is put back.
        /// </summary>
        private static T Made<T>(Func<T> make)
        {
            FieldInfo configSystem = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object tests = configSystem.GetValue(null);
            T page = make();
            configSystem.SetValue(null, tests);
            return page;
        }

        [Fact]
        public void TemplateTreeOffersTheGroupsAndTemplatesTheUserMayRead()
        {
            using (AAPage.SignedIn())
            {
                DownLoadTemplate page = Made(() => new DownLoadTemplate());
                // Price is the host's; the print templates are not downloaded; no template is opening data.
                Assert.Equal(new[] { "BaseRecord", "EnumRecord", "Voucher" }, page.LoadTemplates("root").Select(n => n.Value));
                // A store is a template of the host's unless the account runs stores.
                Assert.Equal(new[] { "Member,1", "TimesCardOpen,1" }, page.LoadTemplates("BaseRecord").Select(n => n.Value));
            }
        }

        [Fact]
        public void SystemImportHandsTheReadRowsToTheMemberImportAndLogsTheOthers()
        {
            VoucherInfo template = new VoucherInfo { Name = "Member", Title = "会员", DtoName = "MemberDTO" };
            template.LabelControls.Add(new LabelControlInfo { ControlID = "Code", FieldName = "Code", Title = "编码", AllowNone = false });
            template.LabelControls.Add(new LabelControlInfo { ControlID = "CardCode", FieldName = "CardCode", Title = "卡号" });
            template.LabelControls.Add(new LabelControlInfo { ControlID = "MemberType", FieldName = "MemberType", Title = "会员类型" });
            template.LabelControls.Add(new LabelControlInfo { ControlID = "OpenStorage", FieldName = "OpenStorage", Title = "开卡储值" });
            TranslateVouchers.Designed = template;
            string workbook = Path.Combine(folder, "members.xlsx");
            File.WriteAllBytes(workbook, Workbooks.Members(new[] { "编码", "卡号", "会员类型", "开卡储值" }, new[] { "M001", "C001", "VIP", "" },
                new[] { "", "C002", "VIP", "" }, new[] { "M003", "C003", "", "" }, new[] { "M004", "C004", "VIP", "many" }, new[] { "M005", "C005", "VIP", "" }));

            string sid = Guid.NewGuid().ToString();
            UserSession session = new UserSession(sid);
            session.setAttribute(ISessionConsts.SESSION_USER, new UserInfo { UserID = "demo", UserName = "demo", ID = 2, DataSource = "UFTData_demo", IsLogin = true });
            using (session.Register())
            {
                SYSImportData page = Made(() => AAPage.Prepare<SYSImportData>("group=BaseRecord"));
                typeof(SYSImportData).GetField("path", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, folder);
                UpLoadCollection upLoads = new UpLoadCollection();
                upLoads.Add(new UpLoadInfo("Member", 1, "会员") { FUpload = new FileUpload() });
                Type uploadType = typeof(SYSImportData).GetNestedType("UploadType", BindingFlags.NonPublic);
                string script = (string)typeof(SYSImportData).GetMethod("ExecUpload", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page,
                    new object[] { new List<string> { workbook }, upLoads, Enum.ToObject(uploadType, 2), new object[] { sid, HttpContext.Current, false } });

                Assert.Contains("SM/DTS/ImportOperateLog.aspx", script);
                OperateLogs logs = ((List<OperateLogs>)page.GetCache("importlogs", "OperateLogs", false)).Single();
                Assert.Equal(new object[] { "会员", 2, 3 }, new object[] { logs.Title, logs.SucceedCount, logs.Count });
            }
            // The fail log: the rows the import could not read, then the one the member import refused.
            List<string> log = Workbooks.Rows(Directory.GetFiles(folder, "*_Account1178.zip").Single(), "会员失败原因.xlsx");
            Assert.Equal("编码|卡号|会员类型|开卡储值|失败原因", log[1]);
            Assert.Equal(new[] { "|C002|VIP||编码不能为空", "M004|C004|VIP||开卡储值[many]格式不正确", "M003|C003|||AADR_Member_Error_00049" }, log.Skip(2));
        }
    }
}
