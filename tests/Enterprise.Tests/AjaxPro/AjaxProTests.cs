using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace Enterprise.Tests.AjaxPro
{
    [Collection("site")]
    public class AjaxProTests
    {
        private const string Proxy = "ajaxpro/Ufida.T.EAP.UIP.Tools.ExportTableDataToSQL,Enterprise.ashx";
        private readonly Site site;

        public AjaxProTests(Site site)
        {
            this.site = site;
        }

        // A call as the client core posts it: the arguments by name, the method in a header.
        private string Call(string method, string json)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Proxy) { Content = new StringContent(json, Encoding.UTF8, "text/plain") };
            request.Headers.Add("X-AjaxPro-Method", method);
            return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void RegisteredClassGetsTheCoreAndItsProxyOnThePage()
        {
            string html = site.Get("tests/Enterprise.Tests/AjaxPro/AjaxPage.aspx");

            Assert.Contains("<script src=\"/tplus/ajaxpro/core.ashx\"", html);
            Assert.Contains("<script src=\"/tplus/" + Proxy + "\"", html);
            Assert.Contains("X-AjaxPro-Method", site.Get("ajaxpro/core.ashx"));
            // The proxy is named by the class's [AjaxNamespace], one function a method with its parameters.
            Assert.Contains("(\"ExportTableDataToSQL\", \"/tplus/" + Proxy + "\", {\"ExportVoucherSQL\":[\"voucherName\"],\"ExportReportSQL\":[\"searchPlanID\"]});", site.Get(Proxy));
        }

        [Fact]
        public void PostedMethodRunsWithItsArgumentsByName()
        {
            // The SQL comes from the DTO dictionary service, which no class of the site implements.
            Assert.Equal("{\"value\":\"\"}", Call("ExportVoucherSQL", "{\"voucherName\":\"O'Brien\"}"));
            Assert.Contains("Path 'voucherName'", Call("ExportVoucherSQL", "{\"voucherName\":[1]}"));
        }

        [Fact]
        public void ErrorsComeBackAsTheClientReadsThem()
        {
            Assert.Equal("{\"error\":{\"Message\":\"Method 'Ufida.T.EAP.UIP.Tools.ExportTableDataToSQL.Drop' not found.\",\"Type\":\"System.MissingMethodException\"}}", Call("Drop", "{}"));
            Assert.StartsWith("{\"error\":{\"Message\":\"Unexpected end of content", Call("ExportVoucherSQL", "{\"voucherName\":"));
            Assert.Equal(HttpStatusCode.NotFound, site.Client.GetAsync("ajaxpro/Ufida.T.EAP.UIP.Tools.Nothing,Enterprise.ashx").Result.StatusCode);
        }
    }
}
