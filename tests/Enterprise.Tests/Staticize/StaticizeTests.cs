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
        private readonly string folder;

        /// <summary>
        /// The template's folder as the product is installed under /tplus, with two scripts and a style.
        /// </summary>
        public StaticizeTests(Site site)
        {
            this.site = site;
            folder = Path.Combine(site.Root, "tplus", "BAPView");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.js"), "var a = 1;");
            File.WriteAllText(Path.Combine(folder, "b.js"), "var b = 2;");
            File.WriteAllText(Path.Combine(folder, "c.css"), "h1 { color: red; }");
        }

        public void Dispose()
        {
            Directory.Delete(Path.Combine(site.Root, "tplus"), true);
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
        /// The template of an allowed URL is rendered with its controller's parts into a static page of
        /// the user's folder, its two scripts merged into one file; asked again, or rebuilt from the
        /// static page's URL, it gives the same page. Other URLs are refused.
        /// </summary>
        [Fact]
        public void AllowedTemplateBecomesAStaticPageWithItsScriptsMerged()
        {
            string factory = site.Get("tests/Enterprise.Tests/Staticize/StaticizePage.aspx").Trim();
            File.WriteAllText(Path.Combine(folder, "Search.cshtml"), "<ControllerFactory>" + factory + "</ControllerFactory><html><head>"
                + "@foreach (var css in Model.CssUrls) {<link href=\"@css\" />}@foreach (var js in Model.JavaScriptUrls) {<script src=\"@js\"></script>}"
                + "</head><body><h1>@Model.RequestParams[\"title\"]</h1><script>@Model.ScriptString</script></body></html>");

            string url = (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/tplus/BAPView/Search.cshtml?title=Orders\"}")["value"];
            Assert.Matches("^/?UserFiles/[^/]+/Search/SEARCH_[0-9A-F]{32}\\.HTML\\?title=Orders$", url);
            string html = site.Get(url.TrimStart('/'));
            Assert.Matches("^<html><head><link href=\"/+tplus/BAPView/c.css\" /><script src=\"/?UserFiles/IgnoreUser/IgnorePageName/scripts_[0-9A-F]{32}.js\"></script></head>"
                + "<body><h1>Orders</h1><script>var inline = 3;</script></body></html>$", html);
            string merged = new Regex("src=\"/?([^\"]+)\"").Match(html).Groups[1].Value;
            Assert.EndsWith("var a = 1;var b = 2;", site.Get(merged));

            Assert.Equal(url, (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/tplus/BAPView/Search.cshtml?title=Orders\"}")["value"]);
            Assert.Equal(url, (string)Call("Rebuild", "{\"staticizeUrl\":\"" + url + "\"}")["value"]);
            Assert.Equal("非法入侵！", (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/BAPView/Search.cshtml\"}")["value"]);
        }

        /// <summary>
        /// A missing template is reported as the business error the client shows.
        /// </summary>
        [Fact]
        public void MissingTemplateIsABusinessError()
        {
            Assert.Equal("Ufida.T.EAP.ErrorInfo.BusinessException", (string)Call("GetStaticizeUrl", "{\"templateUrl\":\"/tplus/BAPView/Voucher.cshtml\"}")["error"]["Type"]);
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
