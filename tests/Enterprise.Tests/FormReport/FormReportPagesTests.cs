using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Enterprise.Tests.Privilege;
using Xunit;

namespace Enterprise.Tests.FormReport
{
    /// <summary>
    /// The report-centre pages as the site serves them; their services are the stand-in's (empty).
    /// </summary>
    [Collection("site")]
    public class FormReportPagesTests
    {
        private readonly Site site;

        public FormReportPagesTests(Site site)
        {
            this.site = site;
        }

        // A postback of the page: its view state and the fields given (a file as "name=@file:content").
        private string PostBack(string path, params string[] fields)
        {
            return Send(path, fields).Content.ReadAsStringAsync().Result;
        }

        private HttpResponseMessage Send(string path, params string[] fields)
        {
            string page = site.Get(path);
            MultipartFormDataContent form = new MultipartFormDataContent();
            form.Add(new StringContent(Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value), "__VIEWSTATE");
            foreach (string field in fields)
            {
                string[] pair = field.Split(new[] { '=' }, 2);
                if (pair[1].StartsWith("@"))
                {
                    string[] file = pair[1].Substring(1).Split(new[] { ':' }, 2);
                    form.Add(new StringContent(file[1]), pair[0], file[0]);
                }
                else
                {
                    form.Add(new StringContent(pair[1]), pair[0]);
                }
            }
            return site.Client.PostAsync(path, form).Result;
        }

        [Fact]
        public void InsertNumberAsksForRowsOrColumnsAtTheZeroBasedPlace()
        {
            string rows = site.Get("040_part/src/InsertNumber.aspx?flag=Rows&number=3");
            Assert.Contains("FPTitle069", rows);
            Assert.Contains("var flag = \"rows\";", rows);
            Assert.Contains("var number = 2;", rows);
            Assert.Contains("FPTitle070", site.Get("040_part/src/InsertNumber.aspx?flag=x"));
        }

        [Fact]
        public void ImportFormulaStoresOnlyATextFileWithACleanName()
        {
            string folder = Path.Combine(Path.GetTempPath(), "TPlusUpload", "OnLayoutUpload");
            Directory.CreateDirectory(folder);
            HashSet<string> before = new HashSet<string>(Directory.GetFiles(folder));
            const string path = "036_part/src/ImportFormula.aspx?id=t1&reportName=r";

            Assert.Contains("function checkForm()", site.Get(path));
            string page = PostBack(path, "Button1=x", "UploadTemplate=@Formula.TXT:A1=B1");
            string stored = Directory.GetFiles(folder).Single(f => !before.Contains(f));
            Assert.EndsWith("_formula.txt", stored);
            Assert.Equal("A1=B1", File.ReadAllText(stored));
            // The stored file's path is handed back to the page that opened the dialog.
            Assert.Contains("window.returnValue = \"" + stored.Replace("\\", "\\\\") + "\";", page);
            File.Delete(stored);

            PostBack(path, "Button1=x", "UploadTemplate=@formula.xls:A1=B1");
            Assert.Contains("top.window.Talert('ClientTip_Common_WrongType',5)", PostBack(path, "Button1=x", "UploadTemplate=@a|b.txt:A1=B1"));
            Assert.Equal(before, new HashSet<string>(Directory.GetFiles(folder)));
        }

        [Fact]
        public void ExportCountsTheChosenReportsAndZipsAFileForEach()
        {
            const string path = "024_part/src/Export.aspx?ReportId=a,,b&OperatorType=Export";
            string page = site.Get(path);
            Assert.Contains("FPtitle024", page);
            Assert.Contains(">2个FP0117FP0119", page);

            // The stand-in's templates are empty, and each is still a file of the download.
            HttpResponseMessage download = Send(path, "ButtDownFile=x");
            Assert.Equal("Template.zip", download.Content.Headers.ContentDisposition.FileName);
            using (ZipArchive zip = new ZipArchive(download.Content.ReadAsStreamAsync().Result))
            {
                Assert.Equal(2, zip.Entries.Count(e => e.Name.EndsWith("_.zip")));
            }
            Assert.Contains("alert('FP0053')", site.Get("024_part/src/Export.aspx?OperatorType=Import"));
        }

        [Fact]
        public void FetchFormulaDialogOffersTheTemplatesAndTakesACellOfLettersAndDigits()
        {
            Assert.Contains("enumname=\"reportType\"", site.Get("029_part/src/GetData.aspx"));
            Assert.True((bool)site.Call("FormReport_GetData", "CheckCell", "{\"strCell\":\"A10\",\"reportId\":\"r1\"}")["value"]);
            Assert.False((bool)site.Call("FormReport_GetData", "CheckCell", "{\"strCell\":\"A-1\",\"reportId\":\"r1\"}")["value"]);
        }
    
        private string Get(string path, string userAgent)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, path);
            request.Headers.TryAddWithoutValidation("User-Agent", userAgent);
            return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void ReportConfigWritesTheModeCaptionsAndCellScriptOfAReportPage()
        {
            string main = site.Get("060_UIP/src/reportconfig.ashx?OperatorType=reportdata&SubSysId=G%22L&flag=MAIN");
            Assert.StartsWith("var currentOperate=\"ReportData\";\r\nvar currentSubSysId=\"G\\\"L\";\r\n", main);
            Assert.Contains("var ExportTemplate=\"FPtitle024\";", main);
            Assert.Contains("objCell = await BillOneHelper.GetPackedBillOne();", main);
            Assert.Contains("GetSingleBillone", site.Get("reportconfig.ashx?IsSingle=1"));

            string left = site.Get("reportconfig.ashx?flag=left&NoOutput=1");
            Assert.Contains("var currentOperate=\"ReportTemplate\";", left);
            Assert.Contains("var AddTemplateType=\"FPTitle014\";", left);
            Assert.DoesNotContain("objCell", left);

            Assert.Contains("var objCell=document.getElementById(\"FPCommon01\");", Get("reportconfig.ashx?NoOutput=1", "Mozilla/5.0 TplusBrowser/12"));
        }

        [Fact]
        public void RejctionShowsTheRangeAndRoundsTheDividedNumber()
        {
            string page = Get("058_part/src/Rejction.aspx?startRow=1&startCol=2&endRow=3&endCol=4&startColText=B&endColText=%22D", "TplusBrowser");
            Assert.Contains("FPTitle068", page);
            Assert.Contains("src=\"js/Rejction.js\"", page);
            Assert.Contains("endColText = \"\\\"D\"", page);
            Assert.Contains("objCell.Login();", page);

            HttpRequestMessage round = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/FormReport_Rejction,Enterprise.ashx")
            {
                Content = new StringContent("{\"number\":1234.5,\"divisor\":100,\"digital\":1}")
            };
            round.Headers.Add("X-AjaxPro-Method", "Round");
            Assert.Equal("{\"value\":\"12.3\"}", site.Client.SendAsync(round).Result.Content.ReadAsStringAsync().Result);
        }
    
        [Fact]
        public void BatchCreateStepTwoIsSetUpByTheVoucherSearchController()
        {
            string page = site.Get("010_part/src/BatchCreate_Step2.aspx");
            Assert.Contains("/ajaxpro/Ufida.T.BAP.Web.Voucher.VoucherSearch.VoucherSearchController,Enterprise.ashx", page);
            Assert.Contains("<div id=\"searchctrl\"", page);
            Assert.Contains("src=\"FormReport_New/onloadJs/batchOnload.js\"", page);
            Assert.DoesNotContain("batchOnload.js", Get("010_part/src/BatchCreate_Step2.aspx", "TplusBrowser"));
        }
    }
}
