using System.Net.Http;
using Xunit;

namespace Enterprise.Tests.CommonPage
{
    /// <summary>
    /// The reference select controls (054, 056) in a page of the site, and the AjaxPro methods of 054.
    /// </summary>
    [Collection("site")]
    public class RefDataSelectTests
    {
        private readonly Site site;

        public RefDataSelectTests(Site site)
        {
            this.site = site;
        }

        private string Call(string method, string json)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/CommonPage_RefDataSelect,Enterprise.ashx") { Content = new StringContent(json) };
            request.Headers.Add("X-AjaxPro-Method", method);
            return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void TheReferenceControlsRenderInTheirHostPage()
        {
            string page = site.Get("tests/Enterprise.Tests/CommonPage/RefControlsPage.aspx?refDataSource=InventoryDTO");
            Assert.Contains("id=\"dataSelect_sgRefSelect_div\"", page);
            // No column set of the reference (the stand-in's): it is searched by its code and name.
            Assert.Contains("<option value=\"Code\" label=\"CODE\"></option><option value=\"Name\" label=\"NAME\"></option>", page);
            Assert.Contains("id=\"treeSelect_tbTreeSlect\"", page);
        }

        [Fact]
        public void TheQuantityPluginChoiceIsKeptInTheSession()
        {
            Call("SetRefPageBaseQuantityPlugin", "{\"val\":true}");
            Assert.Equal("{\"value\":\"1\"}", Call("GetRefPageBaseQuantityPlugin", "{}"));
            Call("SetRefPageBaseQuantityPlugin", "{\"val\":false}");
            Assert.Equal("{\"value\":\"0\"}", Call("GetRefPageBaseQuantityPlugin", "{}"));
        }
    }
}
