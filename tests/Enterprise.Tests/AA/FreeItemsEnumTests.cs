using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Enterprise.Tests.WL;
using Ufida.T.AA.DTO;
using Ufida.T.AA.UI;
using Xunit;

namespace Enterprise.Tests.AA
{
    /// <summary>
    /// The values of an inventory's free item (FreeitemsEnum.aspx) as the site serves them
    /// (services answered by the stand-in).
    /// </summary>
    [Collection("site")]
    public class FreeItemsEnumSiteTests
    {
        private readonly Site site;

        public FreeItemsEnumSiteTests(Site site)
        {
            this.site = site;
        }

        private string Call(string method, string json)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/Ufida.T.AA.UI.FreeitemsEnum,Enterprise.ashx") { Content = new StringContent(json, Encoding.UTF8, "text/plain") };
            request.Headers.Add("X-AjaxPro-Method", method);
            return site.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void ListsTheValuesAndChecksThemThroughAjaxPro()
        {
            string html = site.Get("027_UfidaTAAUI/src/FreeitemsEnum.aspx?id=3&idInventory=5");
            Assert.Contains("<select name=\"ListBox_left\" multiple=\"multiple\"", html);
            Assert.Contains("var LeftArray = [];var RightArray = [];", html);
            Assert.Contains("/ajaxpro/Ufida.T.AA.UI.FreeitemsEnum,Enterprise.ashx", html);
            Assert.Contains("function AjaxProxy(ns, method)", html);

            Assert.Equal("{\"value\":null}", Call("Validate", "{\"inventoryID\":\"5\",\"idenumfreeitem\":\"3\",\"hiddenFielvalue1\":\"'1'\"}"));
            // The signed-in user is the administrator, who holds every right.
            Assert.Equal("{\"value\":true}", Call("IsHasAuth", "{\"menuCode\":\"AA1022\",\"privilegeName\":\"Edit\"}"));
        }
    }

    /// <summary>
    /// The rules of the free-item values, with the inventory service answered by WLServices.
    /// </summary>
    public class FreeItemsEnumTests : IDisposable
    {
        public FreeItemsEnumTests()
        {
            WLServices.Answers.Clear();
            WLServices.Calls.Clear();
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
        }

        [Fact]
        public void ValuesGoToTheListsAndToTheScriptEscaped()
        {
            WLServices.Answers["IInventoryService.GetFreeEnumAvail"] = args => new List<FreeItemsAvailableDTO> { new FreeItemsAvailableDTO { IdEnumitem = "11", Name = "It's \"red\"\r\n" } };
            WLServices.Answers["IInventoryService.GetFreeEnumGotten"] = args => new List<FreeItemsAvailableDTO> { new FreeItemsAvailableDTO { IdEnumitem = "12", Name = "blue" } };
            using (AAPage.SignedIn())
            {
                FreeitemsEnum page = AAPage.Prepare<FreeitemsEnum>("id=3&idInventory=5");
                page.ListBox_DataBind();

                Assert.Equal("IInventoryService.GetFreeEnumAvail(enumfreeitem3,5)", WLServices.Calls[0]);
                Assert.Equal("11", page.Get<ListBox>("ListBox_left").Items[0].Value);
                Assert.Equal("blue", page.Get<ListBox>("ListBox_right").Items[0].Text);
                Assert.EndsWith("var LeftArray = [{'text':'It\\'s \\\"red\\\"','value':'11'}];var RightArray = [{'text':'blue','value':'12'}];</script>", page.Get<HtmlGenericControl>("hiddenScript").InnerHtml);
            }
        }

        [Fact]
        public void ValuesUsedByEcommerceGoodsMustStayChosen()
        {
            using (AAPage.SignedIn())
            {
                FreeitemsEnum page = new FreeitemsEnum();
                Assert.Null(page.Validate("5", "3", "'11'"));

                WLServices.Answers["IInventoryService.IsUsedByDst"] = args => true;
                WLServices.Answers["IInventoryService.GetUsedFreeItemInDstByInventoryID"] = args => new List<string> { "red", "blue" };
                Assert.EndsWith("以下自由项：red,blue", page.Validate("5", "3", "'11'"));
                Assert.Contains("IInventoryService.GetUsedFreeItemInDstByInventoryID(5,freeitem3)", WLServices.Calls);
                Assert.Null(page.Validate("", "3", "'11'"));
            }
        }
    }
}
