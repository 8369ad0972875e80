using System.IO;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Text;
using Lanmeria.TP.Staticize.UIP;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.Staticize
{
    [Collection("site")]
    public class StaticizeTests : System.IDisposable
    {
        private const string Proxy = "ajaxpro/Lanmeria.TP.Staticize.UIP.StaticizeWebApi,Enterprise.ashx";
        private readonly Site site;

        public StaticizeTests(Site site)
        {
            this.site = site;
        }

        public void Dispose()
        {
            foreach (string made in Directory.GetDirectories(Path.Combine(site.Root, "UserFiles")))
            {
                Directory.Delete(made, true);
            }
        }

        private JObject Call(string method, string json)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Proxy) { Content = new StringContent(json, Encoding.UTF8, "text/plain") };
            request.Headers.Add("X-AjaxPro-Method", method);
            return JObject.Parse(site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// A shipped template of the allow-list, under the site's virtual directory, becomes a static
        /// page of the user's folder with the site's script; asked again, or rebuilt from the static
        /// page's URL, it gives the same page. Other templates are refused, a malformed URL is the
        /// business error the client shows.
        /// </summary>
        [Fact]
        public void AllowedTemplateBecomesAStaticPageOfTheUser()
        {
            string url = (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/tplus/BAPView/Search.cshtml?title=Orders\"}")["value"];
            Assert.Matches("^/tplus/UserFiles/demo/Search/SEARCH_[0-9A-F]{32}\\.HTML\\?title=Orders$", url);
            string html = site.Get(url);
            Assert.Contains("<title>Search</title>", html);
            Assert.Contains("<script type=\"text/javascript\" src=\"/tplus/js/tp.js.ashx\"></script>", html);
            Assert.DoesNotContain("ControllerFactory", html);

            Assert.Equal(url, (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/tplus/BAPView/Search.cshtml?title=Orders\"}")["value"]);
            Assert.Equal(url, (string)Call("Rebuild", "{\"staticizeUrl\":\"" + url + "\"}")["value"]);
            Assert.Matches("^/tplus/UserFiles/demo/assignPerson/ASSIGNPERSON_", (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/tplus/view/mb/assignPerson.cshtml\"}")["value"]);
            Assert.Equal("非法入侵！", (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/tplus/BAPView/Other.cshtml\"}")["value"]);
            Assert.Equal("Ufida.T.EAP.ErrorInfo.BusinessException", (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/tplus/BAPView/Voucher.cshtml?x\"}")["error"]["Type"]);
        }

        /// <summary>
        /// A controller's parts: two scripts merged into one file, a style and an inline script, in
        /// the page built from the template.
        /// </summary>
        [Fact]
        public void ControllerScriptsAreMergedIntoTheStaticPage()
        {
            string url = site.Get("tests/Enterprise.Tests/Staticize/StaticizePage.aspx?title=Orders").Trim();
            Assert.Matches("^/tplus/UserFiles/demo/StaticizePage/SEARCH_[0-9A-F]{32}\\.HTML\\?title=Orders$", url);
            string html = site.Get(url);
            Assert.Matches("^\\uFEFF?<html><head><link href=\"/tplus/tests/Enterprise.Tests/Staticize/c.css\" /><script src=\"/tplus/UserFiles/IgnoreUser/IgnorePageName/scripts_[0-9A-F]{32}.js\"></script></head>"
                + "<body><h1>Orders</h1><script>var inline = 3;</script></body></html>$", html);
            string merged = new Regex("src=\"([^\"]+)\"").Match(html).Groups[1].Value;
            Assert.EndsWith("var a = 1;var b = 2;", site.Get(merged));
        }

        /// <summary>
        /// The template URL's parameters (decoded, the last of a repeated key) and the model's values,
        /// written unencoded.
        /// </summary>
        [Fact]
        public void UrlDataAndModelValuesReachTheTemplate()
        {
            var data = StaticizeUtility.UrlToData("~/a.cshtml?x=1&y=%3Cb%3E&x=2");
            Assert.Equal("~/a.cshtml", data.Item1);
            Assert.Equal(new System.Collections.Generic.Dictionary<string, object> { { "x", "2" }, { "y", "<b>" } }, data.Item2);
            Assert.Null(StaticizeUtility.UrlToData("~/a.cshtml").Item2);
            Assert.Throws<System.FormatException>(() => StaticizeUtility.UrlToData("~/a.cshtml?x"));

            dynamic model = new DynamicDictionary();
            model.Items = new[] { "<i>a</i>", "b" };
            model["title"] = "T";
            Assert.Equal("<p>T</p><ul><li><i>a</i></li><li>b</li></ul>@x", TemplateEngine.Parse("<p>@Model[\"title\"]</p><ul>@foreach (var i in Model.Items) {<li>@i</li>}</ul>@@x@* note *@", model));
        }
    }
}
