using System.Net.Http;
using System.Text;
using Enterprise.Tests.Privilege;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Enterprise.Tests.SA
{
    /// <summary>
    /// The sales order trace tool (063 frame, 064 grid, 065 tree) as the site serves it.
    /// </summary>
    [Collection("site")]
    public class SaleOrderTraceTests
    {
        private const string Trace = "063_part/src/SA/Report/SaleOrderTraceTool/SaleOrderTrace.aspx";
        private const string Grid = "064_part/src/SaleOrderTraceGrid.aspx";
        private readonly Site site;

        public SaleOrderTraceTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void PlainOpenAsksForTheTraceSearchFirst()
        {
            string html = site.Get(Trace);

            Assert.Contains("var url = '../../../BAPView/Search.aspx?sysId=SA&mId=SAOrderTrace&pId=voucherSearchView&a=1';", html);
            Assert.Contains("'SearchNodeName=SaleOrderTraceTool_Search&Style=Advanced'", html);
        }

        [Fact]
        public void FinishedSearchShowsTheToolbarAndClearMutexRuns()
        {
            string html = site.Get(Trace + "?FinishSearch=true&voucherID=7");

            Assert.DoesNotContain("TWindow.Open", html);
            Assert.Contains("$T.Bap.UI.Toolbar.Create('toolbarContainer','SAToolbarClick',[]);", html);
            Assert.Contains("/ajaxpro/Ufida.T.UIP.Util.PagePreConditionManager,Enterprise.ashx", html);
            Assert.Contains("function onbeforcreatetab(url,code)", html);
            Assert.Equal("{\"value\":null}", site.Call("SA_Report_SaleOrderTraceTool_SaleOrderTrace", "ClearMutex", "{}").ToString(Newtonsoft.Json.Formatting.None));
        }
    
        [Fact]
        public void TreeOfTheOpenedVoucherAsksTheSaleOrderService()
        {
            site.Get(Trace + "?FinishSearch=true&voucherID=7");
            Assert.Contains("TreeName=\"ClientTip_Common_SaleOrderTrace_TreeName\"", site.Get("065_part/src/SaleOrderTraceTree.aspx"));

            // The sale order service and the search plans are answered by the stand-in: empty
            // tables, and an empty plan.
            foreach (string node in new[] { "Root", "Customer", "SaleOrder" })
            {
                Assert.Equal("{\"Columns\":[],\"Rows\":[]}", Tree(site.Client, node).ToString(Newtonsoft.Json.Formatting.None));
            }
        }

        [Fact]
        public void TreeNeedsTheTraceFrameOpenedFirst()
        {
            using (HttpClient fresh = new HttpClient { BaseAddress = site.Client.BaseAddress })
            {
                Assert.Equal("System.NullReferenceException", (string)Tree(fresh, "Root")["Type"]);
            }
        }

        [Fact]
        public void GridPageShowsEachTraceTabWithItsGridPager()
        {
            string html = site.Get(Grid);

            Assert.Contains("<span id=\"tabSaleInfo\" class=\"tab selected\"", html);
            Assert.Contains("pageViewID=\"pvOtherStockVoucher\"", html);
            Assert.Contains("id=\"gridSaleInfoPager\"", html);
            Assert.Contains("id=\"gridConsignIssuanceVoucherPager\"", html);
        }

        private static JToken Tree(HttpClient client, string nodeType)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "ajaxpro/SA_Report_SaleOrderTraceTool_SaleOrderTraceTree,Enterprise.ashx")
            {
                Content = new StringContent("{\"nodeType\":\"" + nodeType + "\",\"id\":\"5\"}", Encoding.UTF8, "text/plain")
            };
            request.Headers.Add("X-AjaxPro-Method", "GetTreeNodesData");
            JObject answer = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
            return answer["value"] ?? answer["error"];
        }
    }
}
