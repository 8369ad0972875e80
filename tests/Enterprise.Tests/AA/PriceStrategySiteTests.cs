using Xunit;

namespace Enterprise.Tests.AA
{
    /// <summary>
    /// The get-data dialogs of the price strategies as the site serves them (services answered by
    /// the stand-in).
    /// </summary>
    [Collection("site")]
    public class PriceStrategySiteTests
    {
        private readonly Site site;

        public PriceStrategySiteTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void AllowLimitSaleShowsTheCustomerAndInventoryPickersOfDimension104()
        {
            string html = site.Get("030_part/src/GetDataAllowLimitSale.aspx?dimensionvalue=104&saleControlModeValue=56242");

            Assert.Contains("<input type=\"text\" value=\"56242\" name=\"TextAllowLimitSale\" id=\"TextAllowLimitSale\" />", html);
            Assert.Contains("refdatasource=\"RefPartnerDTO\" refobject=\"PartnerDTO\" refbusscode=\"AA1003\" dropdownpanelid=\"ddg\" onrefchanged=\"TypeRefChangeHandler\"", html);
            Assert.Contains("dropdownwhere=\"InventoryDTO.Disabled=0 and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1) and \"", html);
            Assert.Contains("function AjaxProxy(ns, method)", html);
            Assert.Contains("var dimensionValue = \"104\";", html);
        }

        [Theory]
        [InlineData("031_part/src/GetDataCusInvPrice.aspx?type=Customer&dimensionvalue=1")]
        [InlineData("028_part/src/GetData.aspx?type=Vendor")]
        public void DialogsLimitThePartnersToTheUsersMarketingOrgan(string page)
        {
            // The AA server that names the user's marketing organ is not in the project: the
            // stand-in's empty organ, with no ID, goes into the pickers' filters.
            Assert.Contains("AND PartnerDTO.idMarketingOrgan=&#39;&#39; ", site.Get(page));
        }

        [Fact]
        public void StoreInventoryPriceOffersStoresAndTheRetailUnitToRetailDocuments()
        {
            const string Page = "032_PriceStrategy/src/AA/BaseInfo/PriceStrategy/GetDataStoreInventoryPrice.aspx?type=";
            string retail = site.Get(Page + "RetailOrderDTO");
            Assert.Contains("<input id=\"cbStore\" type=\"checkbox\" name=\"cbStore\" />", retail);
            Assert.Matches("display: block\">\\s*<td>\\s*<input id=\"cbRetailUnit\"", retail);

            string sale = site.Get(Page + "SaleOrderDTO");
            Assert.DoesNotContain("id=\"cbStore\"", sale);
            Assert.DoesNotContain("id=\"cbRetailUnit\"", sale);
            Assert.Matches("display: block\">\\s*<td>\\s*<input id=\"cbSaleUnit\"", sale);
        }
    }
}
