using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Enterprise.Tests.WL;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.WebControls;
using Ufida.T.SM.AccountInfo.DTO;
using Xunit;
using StoreInventoryPrice = AA.BaseInfo.PriceStrategy.BaseInfo_PriceStrategy_GetDataStoreInventoryPrice;

namespace Enterprise.Tests.AA
{
    /// <summary>
    /// The get-data dialogs of the price strategies: which dimensions they offer and the
    /// conditions of their pickers.
    /// </summary>
    public class PriceStrategyTests : IDisposable
    {
        public PriceStrategyTests()
        {
            WLServices.Answers.Clear();
            WLServices.Answers["IAACommonService.GetMarketByCurrentLogInUser"] = args => new MarketingOrganDTO { ID = 7 };
            WLServices.Answers["IPartnerClassService.GetPartnerClassRefWhere"] = args => "PC";
            WLServices.Answers["IInventoryClassService.GetInventoryClassRefWhere"] = args => "IC";
            WLServices.Answers["IHoldRowAuthService.GetDataAuthSql"] = args => "R(" + args[0] + ")";
            WLServices.Answers["IAccountOptionService.GetAccountInfo"] = args => new AccInformationDTO { Value = (string)args[1] == "PartnerClassified" ? "1" : "0" };
        }

        public void Dispose()
        {
            WLServices.Answers.Clear();
        }

        [Fact]
        public void CustomerInventoryPriceOffersTheUsersPartnersAndItems()
        {
            using (AAPage.SignedIn())
            {
                var page = AAPage.Load<BaseInfo_PriceStrategy_GetDataCusInvPrice>("type=Customer&dimensionvalue=1");

                Assert.Equal("PartnerClassDTO.Disabled=0  AND PartnerClassDTO.idMarketingOrgan='7'  and PC:(PartnerAddresDTOs.IsDefaultAddress=1 or PartnerAddresDTOs.IsDefaultAddress is null) and PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'226' and R(PartnerDTO) AND PartnerDTO.idMarketingOrgan='7' ",
                    page.Get<RefComboBox>("refCustomer2").RefWhere);
                Assert.Equal("InventoryDTO.Disabled=0   And (InventoryDTO.idMarketingOrgan=1   or InventoryDTO.idMarketingOrgan='7' ) and (InventoryDTO.isSale=1 or InventoryDTO.IsLaborCost=1 or InventoryDTO.IsPurchase = 1) and R(InventoryDTO)",
                    page.Get<RefComboBox>("refInventory1").DropDownWhere);
                Assert.Equal("InventoryClassDTO.Disabled=0  And (InventoryClassDTO.idMarketingOrgan=1   or InventoryClassDTO.idMarketingOrgan='7' ) and IC:InventoryClassDTO.isEndNode=1  And (InventoryClassDTO.idMarketingOrgan=1   or InventoryClassDTO.idMarketingOrgan='7' )",
                    page.Get<MultiRefTextBox>("refInventoryClass").RefWhere);
                Assert.Equal(ResourceHelper.GetResourceValue("AA", "AA_Price_Customer"), page.Get<CheckBox>("cbCustomer").Text);
                Assert.Equal("", page.Get<string>("inventoryVisible"));
                Assert.Equal("none", page.Get<string>("corbrandVisible"));
                // Partners are classified in this account, inventories are not.
                Assert.True(page.Get<MultiRefTextBox>("refPartnerClass").Visible);
                Assert.False(page.Get<CheckBox>("cbInventoryClass").Visible);
            }
        }

        [Fact]
        public void CustomerInventoryPriceDimensionsAndTypesShapeTheDialog()
        {
            using (AAPage.SignedIn())
            {
                var classes = AAPage.Load<BaseInfo_PriceStrategy_GetDataCusInvPrice>("type=PartnerClassPrice&dimensionvalue=2");
                Assert.Equal("none", classes.Get<string>("customerVisible"));
                Assert.Equal("none", classes.Get<string>("inventoryVisible"));
                Assert.Equal("", classes.Get<string>("inventoryClassVisible"));
                Assert.Equal(ResourceHelper.GetResourceValue("AA", "AA_Price_PartnerClassPrice") + ResourceHelper.GetResourceValue("AA", "AA_Price_Class"), classes.Get<CheckBox>("cbPartnerClass").Text);

                // Dimension 4 hides the inventory fieldset; without a type no picker gets a source.
                var none = AAPage.Load<BaseInfo_PriceStrategy_GetDataCusInvPrice>("dimensionvalue=4");
                Assert.Equal("none", none.Get<string>("inventoryDiVisible"));
                Assert.Null(none.Get<RefComboBox>("refCustomer1").RefDataSource);
                Assert.Equal("", none.Get<string>("customerTxt"));
            }
        }

        [Fact]
        public void AllowLimitSaleDimensionCodesPickThePickers()
        {
            using (AAPage.SignedIn())
            {
                var brand = AAPage.Load<BaseInfo_PriceStrategy_GetDataAllowLimitSale>("dimensionvalue=202&saleControlModeValue=56242");
                Assert.Equal("", brand.Get<string>("inventoryClassVisible"));
                Assert.Equal("", brand.Get<string>("customerclassVisible"));
                Assert.Equal("none", brand.Get<string>("customerVisible"));
                // The customer-inventory option belongs to dimension 104 alone.
                Assert.Equal("none", brand.Get<string>("isCustomerInventoryDimension"));
                Assert.Equal(ResourceHelper.GetResourceValue("AA", "AA_Price_PartnerClassPrice"), brand.Get<CheckBox>("cbCustomer").Text);
                Assert.Equal("PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'226' and R(PartnerDTO)", brand.Get<RefComboBox>("refCustomer1").DropDownWhere);

                // With several marketing organs the partners are those of the head organ.
                WLServices.Answers["IAccountOptionService.GetAccValue"] = args => (string)args[1] == "IsMultiMarketing" ? "True" : null;
                var multi = AAPage.Load<BaseInfo_PriceStrategy_GetDataAllowLimitSale>("dimensionvalue=104");
                Assert.Equal("PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'226' and R(PartnerDTO) AND PartnerDTO.idMarketingOrgan='1' ", multi.Get<RefComboBox>("refCustomer2").DropDownWhere);
                Assert.Equal(ResourceHelper.GetResourceValue("AA", "AA_Price_Customer"), multi.Get<CheckBox>("cbCustomer").Text);
            }
        }

        [Fact]
        public void StoreInventoryPriceHidesTheUnitsWhileInventoryAccountingIsClosed()
        {
            using (AAPage.SignedIn())
            {
                // The master-data server is not here: inventory accounting reads as closed, so the
                // unit rows go and the dialog takes all units itself.
                var models = AAPage.Load<StoreInventoryPrice>("type=ModelsDTO");
                Assert.Equal("none", models.Get<string>("unitSaleVisible"));
                Assert.True(models.Get<CheckBox>("cbAllUnit").Checked);
                Assert.False(models.Get<MultiRefTextBox>("MultiRefProperty").Visible);
                Assert.False(models.Get<RefComboBox>("refType1").Visible);
                Assert.Equal("none", models.Get<string>("storeProperty"));

                // The forecast group reads brands as models and offers every unit.
                var forecast = AAPage.Load<StoreInventoryPrice>("type=BrandDTO&typeGroup=ForcastAmountByType");
                Assert.Equal("ModelsDTO", forecast.Get<string>("popDtoName"));
                Assert.Equal("block", forecast.Get<string>("unitRetailVisible"));
                Assert.Equal("ddg", forecast.Get<RefComboBox>("refComboStoreType").DropDownPanelID);
            }
        }

        [Fact]
        public void GetDataSetsUpThePickersOfEachPriceType()
        {
            using (AAPage.SignedIn())
            {
                var vendor = AAPage.Load<BaseInfo_PriceStrategy_GetData>("type=Vendor");
                Assert.True(vendor.Get<HtmlGenericControl>("getCountFS").Visible);
                Assert.True(vendor.Get<CheckBox>("cbPurchaseUnit").Checked);
                Assert.False(vendor.Get<CheckBox>("cbSaleUnit").Checked);
                Assert.Equal("PartnerDTO.Disabled=0 and PartnerDTO.PartnerType<>'211' and R(PartnerDTO) AND PartnerDTO.idMarketingOrgan='7' ", vendor.Get<RefComboBox>("refType1").DropDownWhere);

                // A branch organ picks its own departments, the headquarters any.
                var branch = AAPage.Load<BaseInfo_PriceStrategy_GetData>("type=Department");
                Assert.Equal(":DepartmentDTO.Disabled=0 and DepartmentDTO.IsEndNode=1  AND DepartmentDTO.idMarketingOrgan='7'  and R(DepartmentDTO)", branch.Get<RefComboBox>("refType2").RefWhere);
                Assert.Equal("none", branch.Get<CheckBox>("cbTypeClass1").Style["display"]);
                WLServices.Answers["IAACommonService.GetMarketByCurrentLogInUser"] = args => new MarketingOrganDTO { ID = 7, IsHeaderQuaters = true };
                var headquarters = AAPage.Load<BaseInfo_PriceStrategy_GetData>("type=Department");
                Assert.Equal("DepartmentDTO.Disabled=0 and DepartmentDTO.IsEndNode=1  and R(DepartmentDTO)", headquarters.Get<RefComboBox>("refType1").DropDownWhere);
                Assert.False(headquarters.Get<RefComboBox>("refType1").RefCategoryTreeVisible);

                // Outsourced processors take made-to-request items, and processes once they are on.
                WLServices.Answers["IAccountOptionService.GetAccValue"] = args => (string)args[1] == "Process" ? "True" : null;
                var outsourced = AAPage.Load<BaseInfo_PriceStrategy_GetData>("type=OutSourcedVendor");
                Assert.Equal("block", outsourced.Get<string>("processVisible"));
                Assert.Equal("InventoryDTO.Disabled=0   And (InventoryDTO.idMarketingOrgan=1   or InventoryDTO.idMarketingOrgan='7' ) and  InventoryDTO.IsMadeRequest = 1   and R(InventoryDTO)", outsourced.Get<RefComboBox>("refInventory2").DropDownWhere);
            }
        }
    }
}
