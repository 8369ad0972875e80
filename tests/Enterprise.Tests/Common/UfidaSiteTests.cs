using System.Net.Http;
using System.Text;
using Enterprise.Tests.Privilege;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.Common
{
    [Collection("site")]
    public class UfidaSiteTests
    {
        private readonly Site site;

        public UfidaSiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void GLSyncServiceTokenCallIsRefusedByTheLicenceCheck()
        {
            string soap = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<GetToken xmlns=\"http://www.vendor.example/\"><accountNum>UFTData_demo</accountNum><userName>demo</userName><passWord>x</passWord>"
                + "<loginDate>2024-01-31</loginDate></GetToken></soap:Body></soap:Envelope>";
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "001_Ufida/src/GLSyncService.asmx") { Content = new StringContent(soap, Encoding.UTF8, "text/xml") };
            request.Headers.Add("SOAPAction", "\"http://www.vendor.example/GetToken\"");
            string answer = site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;

            Assert.Contains("<faultcode>soap:Server</faultcode>", answer);
            Assert.Contains("当前版本未授权或已过期", answer);
        }

        [Fact]
        public void EapTipHandlerAddsTheResourceScriptsOfTheSitesCultureToAPage()
        {
            string html = site.Get("081_UfidaTPrivilegeUI/src/UserDialog.aspx");

            Assert.Contains("<script src='/tplus/js/ResourceJs/Common.zh-CN.js?t=", html);
            Assert.Contains("<script src='/tplus/js/tp.js.ashx' type='text/javascript'></script>", html);
            Assert.True(site.Client.GetAsync("js/ResourceJs/Common.zh-CN.js").Result.IsSuccessStatusCode);
            Assert.Equal("text/javascript", site.Client.GetAsync("js/tp.js.ashx").Result.Content.Headers.ContentType.MediaType);
        }

        [Fact]
        public void DataCheckGridAndRetailSearchAreStaticizedByTheirPages()
        {
            JToken grid = site.Call("Ufida.T.CodeBehind.MP.Common.DataCheck", "GetDynamicValues", "{}")["value"];
            JToken search = site.Call("Ufida.T.CodeBehind.DR.Retail.Retail.RetailDataClear", "GetDynamicValues", "{}")["value"];

            Assert.StartsWith("/tplus/BAPView/PageStaticize/StaticizeFiles/MPDataCheck_", (string)grid["file"]);
            Assert.Contains("id=\"MelverelGrid1\"", site.Get(((string)grid["file"]).Substring("/tplus/".Length)));
            Assert.Equal("", site.Get(((string)grid["jsFile"]).Substring("/tplus/".Length)));
            Assert.Contains("searchName=\"RE_Retail_RetailDataClear\"", site.Get(((string)search["FilePath"]).Substring("/tplus/".Length)));
        }

        [Fact]
        public void MemberPointsClearRunsThroughAjaxPro()
        {
            string proxy = "ajaxpro/Ufida.T.CodeBehind.DR.Member.MemberIntegral.ME_MemberIntegral_IntegralClear,Enterprise.ashx";
            string call(string ids)
            {
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, proxy)
                {
                    Content = new StringContent("{\"ids\":" + ids + ",\"dto\":{\"ClearDate\":\"2024-01-31T00:00:00\"},\"isClearAll\":false,\"searchStyle\":\"Simple\"}", Encoding.UTF8, "text/plain")
                };
                request.Headers.Add("X-AjaxPro-Method", "IntegralClear");
                return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            }

            Assert.Equal("{\"value\":false}", call("[\"1\",\"2\"]"));
            Assert.Equal("{\"error\":{\"Message\":\"id is not int type\",\"Type\":\"System.Exception\"}}", call("[\"1\",\"x\"]"));
        }
    }
}
