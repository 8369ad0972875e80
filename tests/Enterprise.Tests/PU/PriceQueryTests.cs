using Xunit;

namespace Enterprise.Tests.PU
{
    /// <summary>
    /// The historical price queries of outsourcing (052) and purchase (053) on the site; the voucher
    /// services are the stand-in's, so the grid is empty and its prices 0.
    /// </summary>
    [Collection("site")]
    public class PriceQueryTests
    {
        private readonly Site site;

        public PriceQueryTests(Site site)
        {
            this.site = site;
        }

        [Theory]
        [InlineData("052_PriceSearch/src/PriceSearch/PriceQuery.aspx?PartnerID=1&InventoryID=2&UnitID=3&ProcessID=4&TaxType=withTax", "OM_PriceQuery_001")]
        [InlineData("053_UfidaTPUUI/src/PUPriceQuery.aspx?PartnerID=1&MarketingOrganID=1&InventoryID=2&UnitID=3&TaxType=withTax", "PriceQuery")]
        public void ThePricesOfTheInventoryAreListedWithTheirHighestLowestAndAverage(string path, string title)
        {
            string page = site.Get(path);
            Assert.Contains(title, page);
            Assert.Contains("id=\"GridDoc1_div\"", page);
            Assert.Matches("id=\"lblHighestPrice\"[^>]*>0</span>", page);
        }
    }
}
