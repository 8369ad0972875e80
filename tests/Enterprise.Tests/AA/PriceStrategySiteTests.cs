using System.Net;
using System.Net.Http;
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

        [Fact]
        public void CustomerInventoryPriceStopsAtTheMissingMarketingOrgan()
        {
            // The AA server that names the user's marketing organ is not in the project: the
            // stand-in's empty answer ends the page's load.
            HttpResponseMessage response = site.Client.GetAsync("031_part/src/GetDataCusInvPrice.aspx?type=Customer&dimensionvalue=1").Result;
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("at BaseInfo_PriceStrategy_GetDataCusInvPrice.Page_Load", response.Content.ReadAsStringAsync().Result);
        }
    }
}
