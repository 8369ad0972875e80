using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.Portal
{
    /// <summary>
    /// The portal (108) as the site serves it: its Web API controllers, routed by their code,
    /// its Ajax class and the ESN page base. The portal's server is the service stand-in.
    /// </summary>
    [Collection("site")]
    public class PortalTests
    {
        private const string Proxy = "ajaxpro/Ufida.T.EAP.Portal.UIP.Portal,Enterprise.ashx";
        private readonly Site site;

        public PortalTests(Site site)
        {
            this.site = site;
        }

        private JObject Api(string path)
        {
            return JObject.Parse(site.Get("api/" + path));
        }

        private string Ajax(string method, string json)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Proxy) { Content = new StringContent(json, Encoding.UTF8, "text/plain") };
            request.Headers.Add("X-AjaxPro-Method", method);
            return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void PortalApiAnswersThroughTheControllerOfItsCode()
        {
            JObject answer = Api("Portal/GetFunctionEnable?strFun=cashier");

            Assert.True((bool)answer["Success"]);
            // No cloud product is licensed: the function id is the cashier's code alone, unusable.
            Assert.Equal("{\"funid\":\"0031\",\"canuse\":\"0\"}", (string)answer["Data"]);
        }

        [Fact]
        public void PortalApiFailureComesBackAsAFailedValue()
        {
            // Empty codes bind as null and the split throws: the message comes back, marked failed.
            JObject noCodes = Api("Portal/GetIndicatorInfo?codes=&action=UserDefault");
            Assert.False((bool)noCodes["Success"]);
            Assert.Contains("Object reference", (string)noCodes["Data"]);
        }

        [Fact]
        public void SelfOperationAndUpgradeTimeApisAnswer()
        {
            JObject tips = Api("SelfOperation/GetSelfOperationTips?code=E01&displayMode=tip");
            Assert.Equal("string", (string)tips["type"]);
            Assert.Equal(0, (int)tips["errorcode"]);

            // The migration plug-in is a service nothing implements: no planned time.
            Assert.Equal("null", site.Get("api/UpgradeTime/GetUpgradeDateTime"));
        }

        [Fact]
        public void PortalAjaxMethodRunsWithItsArguments()
        {
            Assert.Equal("{\"value\":\"{\\\"funid\\\":\\\"0013\\\",\\\"canuse\\\":\\\"0\\\"}\"}", Ajax("GetFunctionEnable", "{\"strfun\":\"mall\"}"));
        }

        [Fact]
        public void NoMessageIsUnread()
        {
            // The message service's empty answer sets the flag the portal passes by ref to false.
            Assert.Equal("{\"value\":false}", Ajax("HasUnReadMessage", "{}"));
        }

        [Fact]
        public void GioParamsNeedTheSignedInCloudUser()
        {
            // The sign-in keeps no cloud user in the session and sets no AuthCode cookie.
            Assert.Equal("{\"value\":null}", Ajax("GetGIOParams", "{}"));
        }

        [Fact]
        public void DynamicValuesFallBackToTheUnregisteredLicence()
        {
            // Without a cloud portal the local licence answers: not expired, no forbid date or tip.
            Assert.Equal("{\"value\":{\"IsExpired\":false,\"ExpiredDate\":\"\",\"ExpiredTip\":null}}", Ajax("GetDynamicValues", "{}"));
        }

        [Fact]
        public void EsnPageRegistersOneStartScript()
        {
            string html = site.Get("tests/Enterprise.Tests/Portal/EsnPage.aspx");

            Assert.Contains("alert(\"Saved\");setTimeout(\"document.getElementById('code').focus();\",5);", html);
            // The start script's key is taken, so the later script is not emitted.
            Assert.DoesNotContain("later();", html);
        }
    }
}
