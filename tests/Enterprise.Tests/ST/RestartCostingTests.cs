using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace Enterprise.Tests.ST
{
    /// <summary>
    /// The restart costing page (重新计价) as the site serves it; its services are the stand-in's
    /// (no blocking records, the costing not done).
    /// </summary>
    [Collection("site")]
    public class RestartCostingTests
    {
        private const string Path = "061_UfidaTSTUI/src/restartcostingvoucher.aspx";
        private const string Warehouse1 = "{\"IsSelected\":true,\"RefWarehouse\":\"11111111-1111-1111-1111-111111111111\"}";
        private const string Warehouse2 = "{\"IsSelected\":true,\"RefWarehouse\":\"22222222-2222-2222-2222-222222222222\"}";

        private readonly Site site;

        public RestartCostingTests(Site site)
        {
            this.site = site;
        }

        // A run of the costing with the rows the grids post back.
        private string Start(string warehouses, bool itemSelected)
        {
            string items = "[{\"IsSelected\":" + (itemSelected ? "true" : "false") + ",\"RefInventory\":\"33333333-3333-3333-3333-333333333333\"}]";
            FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "__VIEWSTATE", string.Empty }, { "btnSave", "x" },
                { "MelverelGrid1_dtoArray", warehouses }, { "MelverelGrid2_dtoArray", items }
            });
            return site.Client.PostAsync(Path, form).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void PageShowsTheSearchFormAndTheGridsTheRunIsChosenIn()
        {
            string page = site.Get(Path);
            Assert.Contains("searchName=\"Stock_RestartInventoryCosting\"", page);
            Assert.Contains("class=\"smartGrid\"", page);
            Assert.Contains("id=\"MelverelGrid1_dtoArray\"", page);
            Assert.Contains("id=\"MelverelGrid2_dtoArray\"", page);
        }

        [Fact]
        public void RunNeedsOneWarehouseAndAnItem()
        {
            Assert.Contains("alert('请选择要计价的仓库和存货！')", Start("[" + Warehouse1 + "]", false));
            Assert.Contains("alert('请选择一个仓库！')", Start("[" + Warehouse1 + "," + Warehouse2 + "]", true));
            Assert.Contains("alert('请选择一个仓库！')", Start("[]", true));
            string done = Start("[" + Warehouse1 + "]", true);
            Assert.Contains("id=\"MelverelGrid1_dtoArray\"", done);
            Assert.DoesNotContain("alert(", done);
        }

        [Fact]
        public void SearchStartsFromTheConditionsOfTheOpeningPage()
        {
            string page = site.Get(Path + "?sc_Period=2026-01&RetainMonth=3&other=1");
            Assert.Contains("conditionValues=\"Period=2026-01&amp;RetainMonth=3\"", page);
        }
    }
}
