namespace Resources {
    public partial class AA {
        
        public static string AA_BOMEdit_ValidateUnit2 {
            get {
                return ResourceManager.GetString("AA_BOMEdit_ValidateUnit2", resourceCulture);
            }
        }
        
        public static string AA_BOMImportMultiTip {
            get {
                return ResourceManager.GetString("AA_BOMImportMultiTip", resourceCulture);
            }
        }
        
        public static string AA_BOMImportTip {
            get {
                return ResourceManager.GetString("AA_BOMImportTip", resourceCulture);
            }
        }
        
        public static string AA_BOMList_000 {
            get {
                return ResourceManager.GetString("AA_BOMList_000", resourceCulture);
            }
        }
        
        public static string AA_BOMSearch_HasSearchCondition {
            get {
                return ResourceManager.GetString("AA_BOMSearch_HasSearchCondition", resourceCulture);
            }
        }

        public static string AA_BusinessErrorImport {
            get {
                return ResourceManager.GetString("AA_BusinessErrorImport", resourceCulture);
            }
        }
        
        public static string AA_BusiTypeEdit_000 {
            get {
                return ResourceManager.GetString("AA_BusiTypeEdit_000", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_Account {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_Account", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_AccountNotInYear {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_AccountNotInYear", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_ClassNull {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_ClassNull", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_CodeNoSemicolonA {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_CodeNoSemicolonA", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_CodeNoSemicolonB {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_CodeNoSemicolonB", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_CodeNull {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_CodeNull", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_CodeUnique {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_CodeUnique", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_Direction {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_Direction", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_DirectionNull {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_DirectionNull", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_NameNull {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_NameNull", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_NameUnique {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_NameUnique", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_NotEndNode {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_NotEndNode", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_RefDelete {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_RefDelete", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItem_Tip1 {
            get {
                return ResourceManager.GetString("AA_CashFlowItem_Tip1", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_CodeNoSemicolonA {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_CodeNoSemicolonA", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_CodeNoSemicolonB {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_CodeNoSemicolonB", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_CodeNull {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_CodeNull", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_CodeUnique {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_CodeUnique", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_HasContentCanNotDelete {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_HasContentCanNotDelete", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_NameNull {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_NameNull", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_NameUnique {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_NameUnique", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_ParentCanNotBeChild {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_ParentCanNotBeChild", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_ParentCanNotBeSelf {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_ParentCanNotBeSelf", resourceCulture);
            }
        }
        
        public static string AA_CashFlowItemClass_ParentHasContent {
            get {
                return ResourceManager.GetString("AA_CashFlowItemClass_ParentHasContent", resourceCulture);
            }
        }
        
        public static string AA_ChangeRate_GreaterThanZero {
            get {
                return ResourceManager.GetString("AA_ChangeRate_GreaterThanZero", resourceCulture);
            }
        }
        
        public static string AA_CheckNameForPartnerClass {
            get {
                return ResourceManager.GetString("AA_CheckNameForPartnerClass", resourceCulture);
            }
        }
        
        public static string AA_Class_Depth {
            get {
                return ResourceManager.GetString("AA_Class_Depth", resourceCulture);
            }
        }
        
        public static string AA_ClouduserDisabled {
            get {
                return ResourceManager.GetString("AA_ClouduserDisabled", resourceCulture);
            }
        }
        
        public static string AA_Common_ErrAlert {
            get {
                return ResourceManager.GetString("AA_Common_ErrAlert", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_ClassNull {
            get {
                return ResourceManager.GetString("AA_CommonSummary_ClassNull", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_CodeNonUnique {
            get {
                return ResourceManager.GetString("AA_CommonSummary_CodeNonUnique", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_CodeNoSemicolonA {
            get {
                return ResourceManager.GetString("AA_CommonSummary_CodeNoSemicolonA", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_CodeNoSemicolonB {
            get {
                return ResourceManager.GetString("AA_CommonSummary_CodeNoSemicolonB", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_CodeNotNull {
            get {
                return ResourceManager.GetString("AA_CommonSummary_CodeNotNull", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_CodeNull {
            get {
                return ResourceManager.GetString("AA_CommonSummary_CodeNull", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_CodeUnique {
            get {
                return ResourceManager.GetString("AA_CommonSummary_CodeUnique", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_HasContent {
            get {
                return ResourceManager.GetString("AA_CommonSummary_HasContent", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_NameNotNull {
            get {
                return ResourceManager.GetString("AA_CommonSummary_NameNotNull", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_NameNull {
            get {
                return ResourceManager.GetString("AA_CommonSummary_NameNull", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_NameUnique {
            get {
                return ResourceManager.GetString("AA_CommonSummary_NameUnique", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_NotEndNode {
            get {
                return ResourceManager.GetString("AA_CommonSummary_NotEndNode", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_ParentCanNotBeChild {
            get {
                return ResourceManager.GetString("AA_CommonSummary_ParentCanNotBeChild", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_ParentCanNotBeSelf {
            get {
                return ResourceManager.GetString("AA_CommonSummary_ParentCanNotBeSelf", resourceCulture);
            }
        }
        
        public static string AA_CommonSummary_ParentHasContent {
            get {
                return ResourceManager.GetString("AA_CommonSummary_ParentHasContent", resourceCulture);
            }
        }
        
        public static string AA_CostItem_1or4CanNotBeUpdated {
            get {
                return ResourceManager.GetString("AA_CostItem_1or4CanNotBeUpdated", resourceCulture);
            }
        }
        
        public static string AA_CostItem_2or3OnlyUpdateAllocation {
            get {
                return ResourceManager.GetString("AA_CostItem_2or3OnlyUpdateAllocation", resourceCulture);
            }
        }
        
        public static string AA_CostItem_CodeNotUnique {
            get {
                return ResourceManager.GetString("AA_CostItem_CodeNotUnique", resourceCulture);
            }
        }
        
        public static string AA_CostItem_CodeNull {
            get {
                return ResourceManager.GetString("AA_CostItem_CodeNull", resourceCulture);
            }
        }
        
        public static string AA_CostItem_ConsignManufacture {
            get {
                return ResourceManager.GetString("AA_CostItem_ConsignManufacture", resourceCulture);
            }
        }
        
        public static string AA_CostItem_DisabledCanNotDelete {
            get {
                return ResourceManager.GetString("AA_CostItem_DisabledCanNotDelete", resourceCulture);
            }
        }
        
        public static string AA_CostItem_ExistSubCanNotDelete {
            get {
                return ResourceManager.GetString("AA_CostItem_ExistSubCanNotDelete", resourceCulture);
            }
        }
        
        public static string AA_CostItem_MetaDataCanNotDelete {
            get {
                return ResourceManager.GetString("AA_CostItem_MetaDataCanNotDelete", resourceCulture);
            }
        }
        
        public static string AA_CostItem_NameNull {
            get {
                return ResourceManager.GetString("AA_CostItem_NameNull", resourceCulture);
            }
        }
        
        public static string AA_CostItem_NameUnique {
            get {
                return ResourceManager.GetString("AA_CostItem_NameUnique", resourceCulture);
            }
        }
        
        public static string AA_CostItem_NonEndGradeSpecifyAllocationMode {
            get {
                return ResourceManager.GetString("AA_CostItem_NonEndGradeSpecifyAllocationMode", resourceCulture);
            }
        }
        
        public static string AA_CostItem_ParentCanNotBe1or4 {
            get {
                return ResourceManager.GetString("AA_CostItem_ParentCanNotBe1or4", resourceCulture);
            }
        }
        
        public static string AA_CostItem_ParentCanNotBeDisabled {
            get {
                return ResourceManager.GetString("AA_CostItem_ParentCanNotBeDisabled", resourceCulture);
            }
        }
        
        public static string AA_CostItem_ParentCanNotBeSelf {
            get {
                return ResourceManager.GetString("AA_CostItem_ParentCanNotBeSelf", resourceCulture);
            }
        }
        
        public static string AA_CostItem_ParentCanNotBeSub {
            get {
                return ResourceManager.GetString("AA_CostItem_ParentCanNotBeSub", resourceCulture);
            }
        }
        
        public static string AA_CostItem_RefCanNotCreateSub {
            get {
                return ResourceManager.GetString("AA_CostItem_RefCanNotCreateSub", resourceCulture);
            }
        }
        
        public static string AA_CostItem_RefCanNotDelete {
            get {
                return ResourceManager.GetString("AA_CostItem_RefCanNotDelete", resourceCulture);
            }
        }
        
        public static string AA_CostItem_RefOnlyUpdateAllocation {
            get {
                return ResourceManager.GetString("AA_CostItem_RefOnlyUpdateAllocation", resourceCulture);
            }
        }
        
        public static string AA_CostItem_Tip1 {
            get {
                return ResourceManager.GetString("AA_CostItem_Tip1", resourceCulture);
            }
        }
        
        public static string AA_CostItem_Tip2 {
            get {
                return ResourceManager.GetString("AA_CostItem_Tip2", resourceCulture);
            }
        }
        
        public static string AA_CostItem_TwoGrade {
            get {
                return ResourceManager.GetString("AA_CostItem_TwoGrade", resourceCulture);
            }
        }
        
        public static string AA_CostItemEdit_000 {
            get {
                return ResourceManager.GetString("AA_CostItemEdit_000", resourceCulture);
            }
        }
        
        public static string AA_Currency_TsChanged {
            get {
                return ResourceManager.GetString("AA_Currency_TsChanged", resourceCulture);
            }
        }
        
        public static string AA_Currency_ValidateError {
            get {
                return ResourceManager.GetString("AA_Currency_ValidateError", resourceCulture);
            }
        }
        
        public static string AA_CurrencyEdit_000 {
            get {
                return ResourceManager.GetString("AA_CurrencyEdit_000", resourceCulture);
            }
        }
        
        public static string AA_CustInvPrice_CustomerNull {
            get {
                return ResourceManager.GetString("AA_CustInvPrice_CustomerNull", resourceCulture);
            }
        }
        
        public static string AA_CustInvPrice_CustTypeError {
            get {
                return ResourceManager.GetString("AA_CustInvPrice_CustTypeError", resourceCulture);
            }
        }
        
        public static string AA_CustInvPrice_InventoryNull {
            get {
                return ResourceManager.GetString("AA_CustInvPrice_InventoryNull", resourceCulture);
            }
        }
        
        public static string AA_CustInvPrice_NotHeadquarters {
            get {
                return ResourceManager.GetString("AA_CustInvPrice_NotHeadquarters", resourceCulture);
            }
        }
        
        public static string AA_CustInvPrice_ProcessSubUnitNull {
            get {
                return ResourceManager.GetString("AA_CustInvPrice_ProcessSubUnitNull", resourceCulture);
            }
        }
        
        public static string AA_CustInvPrice_TemplateTip {
            get {
                return ResourceManager.GetString("AA_CustInvPrice_TemplateTip", resourceCulture);
            }
        }
        
        public static string AA_CustInvPrice_UnitError {
            get {
                return ResourceManager.GetString("AA_CustInvPrice_UnitError", resourceCulture);
            }
        }
        
        public static string AA_CustInvPrice_UnitNull {
            get {
                return ResourceManager.GetString("AA_CustInvPrice_UnitNull", resourceCulture);
            }
        }
        
        public static string AA_Customer_MarketingOrganError {
            get {
                return ResourceManager.GetString("AA_Customer_MarketingOrganError", resourceCulture);
            }
        }
        
        public static string AA_CustomerCentre_Title {
            get {
                return ResourceManager.GetString("AA_CustomerCentre_Title", resourceCulture);
            }
        }
        
        public static string AA_CustomerClassInventoryClassUnique {
            get {
                return ResourceManager.GetString("AA_CustomerClassInventoryClassUnique", resourceCulture);
            }
        }
        
        public static string AA_CustomerClassInventoryUnique {
            get {
                return ResourceManager.GetString("AA_CustomerClassInventoryUnique", resourceCulture);
            }
        }
        
        public static string AA_CustomerCorpBrandUnique {
            get {
                return ResourceManager.GetString("AA_CustomerCorpBrandUnique", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryClassUnique {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryClassUnique", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryDiscount_Delete {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryDiscount_Delete", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryDiscount_Update {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryDiscount_Update", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryDiscout_Add {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryDiscout_Add", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryDiscout_BatchUpdate {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryDiscout_BatchUpdate", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryDiscout_CorpBrandNotUse {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryDiscout_CorpBrandNotUse", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryDiscout_DiscountGreaterEqualZero {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryDiscout_DiscountGreaterEqualZero", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_Add {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_Add", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_agreementprice {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_agreementprice", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_AgreementPricePower {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_AgreementPricePower", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_BatchUpdate {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_BatchUpdate", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_CorpBrandNull {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_CorpBrandNull", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_Delete {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_Delete", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_InventoryClassNull {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_InventoryClassNull", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_lowestprice {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_lowestprice", resourceCulture);
            }
        }

        public static string AA_CustomerInventoryPrice_NoneZeroBeforeDecimalPoint {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_NoneZeroBeforeDecimalPoint", resourceCulture);
            }
        }

        public static string AA_CustomerInventoryPrice_PriceError {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_PriceError", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_PriceNotEqual {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_PriceNotEqual", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_TemplateError {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_TemplateError", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_transactionprice {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_transactionprice", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_TransactionPricePower {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_TransactionPricePower", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrice_Update {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrice_Update", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrices_000 {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrices_000", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrices_001 {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrices_001", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPrices_009 {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPrices_009", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPricesSearch_000 {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPricesSearch_000", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPricesUpdate_000 {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPricesUpdate_000", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryPricesUpdate_IncreasePriceRate {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryPricesUpdate_IncreasePriceRate", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventoryUnique {
            get {
                return ResourceManager.GetString("AA_CustomerInventoryUnique", resourceCulture);
            }
        }
        
        public static string AA_CustomerInventroyDiscount_DiscountBelowZero {
            get {
                return ResourceManager.GetString("AA_CustomerInventroyDiscount_DiscountBelowZero", resourceCulture);
            }
        }
        
        public static string AA_CustomerUnAuditedTips {
            get {
                return ResourceManager.GetString("AA_CustomerUnAuditedTips", resourceCulture);
            }
        }
        
        public static string AA_DateFormatErrorTip {
            get {
                return ResourceManager.GetString("AA_DateFormatErrorTip", resourceCulture);
            }
        }
        
        public static string AA_DateTimeFormatErrorTip {
            get {
                return ResourceManager.GetString("AA_DateTimeFormatErrorTip", resourceCulture);
            }
        }
        
        public static string AA_DepartMent_EndNodeIsNotNull {
            get {
                return ResourceManager.GetString("AA_DepartMent_EndNodeIsNotNull", resourceCulture);
            }
        }
        
        public static string AA_Department_MarketingOrganError {
            get {
                return ResourceManager.GetString("AA_Department_MarketingOrganError", resourceCulture);
            }
        }
        
        public static string AA_Department_MarketOwnerAddError {
            get {
                return ResourceManager.GetString("AA_Department_MarketOwnerAddError", resourceCulture);
            }
        }
        
        public static string AA_Department_MarketOwnerModifyError {
            get {
                return ResourceManager.GetString("AA_Department_MarketOwnerModifyError", resourceCulture);
            }
        }
        
        public static string AA_DepartMent_MarketUnique {
            get {
                return ResourceManager.GetString("AA_DepartMent_MarketUnique", resourceCulture);
            }
        }
        
        public static string AA_Department_MissingRowAuth {
            get {
                return ResourceManager.GetString("AA_Department_MissingRowAuth", resourceCulture);
            }
        }
        
        public static string AA_Department_ParentDisabled {
            get {
                return ResourceManager.GetString("AA_Department_ParentDisabled", resourceCulture);
            }
        }
        
        public static string AA_Department_ParentDisabledUpdateError {
            get {
                return ResourceManager.GetString("AA_Department_ParentDisabledUpdateError", resourceCulture);
            }
        }
        
        public static string AA_DepartmentDeleteForWF {
            get {
                return ResourceManager.GetString("AA_DepartmentDeleteForWF", resourceCulture);
            }
        }
        
        public static string AA_DepartmentEdit_000 {
            get {
                return ResourceManager.GetString("AA_DepartmentEdit_000", resourceCulture);
            }
        }
        
        public static string AA_DepartmentInventoryPrice_Add {
            get {
                return ResourceManager.GetString("AA_DepartmentInventoryPrice_Add", resourceCulture);
            }
        }
        
        public static string AA_DepartmentInventoryPrice_BatchUpdate {
            get {
                return ResourceManager.GetString("AA_DepartmentInventoryPrice_BatchUpdate", resourceCulture);
            }
        }
        
        public static string AA_DepartmentInventoryPrice_Delete {
            get {
                return ResourceManager.GetString("AA_DepartmentInventoryPrice_Delete", resourceCulture);
            }
        }
        
        public static string AA_DepartmentInventoryPrice_Update {
            get {
                return ResourceManager.GetString("AA_DepartmentInventoryPrice_Update", resourceCulture);
            }
        }
        
        public static string AA_DepartmentInventoryPrices_000 {
            get {
                return ResourceManager.GetString("AA_DepartmentInventoryPrices_000", resourceCulture);
            }
        }
        
        public static string AA_DepartmentInventoryPrices_001 {
            get {
                return ResourceManager.GetString("AA_DepartmentInventoryPrices_001", resourceCulture);
            }
        }
        
        public static string AA_DepartmentInventoryPricesSearch_000 {
            get {
                return ResourceManager.GetString("AA_DepartmentInventoryPricesSearch_000", resourceCulture);
            }
        }
        
        public static string AA_DepartmentInventoryPricesUpdate_000 {
            get {
                return ResourceManager.GetString("AA_DepartmentInventoryPricesUpdate_000", resourceCulture);
            }
        }
        
        public static string AA_DeptInvPrice_DepartmentIsNotHead {
            get {
                return ResourceManager.GetString("AA_DeptInvPrice_DepartmentIsNotHead", resourceCulture);
            }
        }
        
        public static string AA_DeptInvPrice_DepartmentNull {
            get {
                return ResourceManager.GetString("AA_DeptInvPrice_DepartmentNull", resourceCulture);
            }
        }
        
        public static string AA_DeptInvPrice_InventoryNull {
            get {
                return ResourceManager.GetString("AA_DeptInvPrice_InventoryNull", resourceCulture);
            }
        }
        
        public static string AA_DeptInvPrice_UnitNull {
            get {
                return ResourceManager.GetString("AA_DeptInvPrice_UnitNull", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_BothNull {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_BothNull", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_BothSame {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_BothSame", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_DistributeWarehouse {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_DistributeWarehouse", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_FootTip {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_FootTip", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_InDisabled {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_InDisabled", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_InWarehouse {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_InWarehouse", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_NotSame {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_NotSame", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_OutDisabled {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_OutDisabled", resourceCulture);
            }
        }
        
        public static string AA_DistributeWarehouse_OutWarehouse {
            get {
                return ResourceManager.GetString("AA_DistributeWarehouse_OutWarehouse", resourceCulture);
            }
        }
        
        public static string AA_DistrictEdit_000 {
            get {
                return ResourceManager.GetString("AA_DistrictEdit_000", resourceCulture);
            }
        }
        
        public static string AA_DocType_AccountNotInYear {
            get {
                return ResourceManager.GetString("AA_DocType_AccountNotInYear", resourceCulture);
            }
        }
        
        public static string AA_DocType_AccountNull {
            get {
                return ResourceManager.GetString("AA_DocType_AccountNull", resourceCulture);
            }
        }

        public static string AA_DocType_DocTypeNameNull {
            get {
                return ResourceManager.GetString("AA_DocType_DocTypeNameNull", resourceCulture);
            }
        }
        
        public static string AA_DocType_DocTypeNameUnique {
            get {
                return ResourceManager.GetString("AA_DocType_DocTypeNameUnique", resourceCulture);
            }
        }
        
        public static string AA_DocType_DocWordNull {
            get {
                return ResourceManager.GetString("AA_DocType_DocWordNull", resourceCulture);
            }
        }
        
        public static string AA_DocType_DocWordUnique {
            get {
                return ResourceManager.GetString("AA_DocType_DocWordUnique", resourceCulture);
            }
        }
        
        public static string AA_DocType_LimitTypeNull {
            get {
                return ResourceManager.GetString("AA_DocType_LimitTypeNull", resourceCulture);
            }
        }
        
        public static string AA_DocType_RefDelete {
            get {
                return ResourceManager.GetString("AA_DocType_RefDelete", resourceCulture);
            }
        }
        
        public static string AA_DocType_RefModify {
            get {
                return ResourceManager.GetString("AA_DocType_RefModify", resourceCulture);
            }
        }

        public static string AA_DocumentsUsage_CodeNull
        {
            get
            {
                return ResourceManager.GetString("AA_DocumentsUsage_CodeNull", resourceCulture);
            }
        }

        public static string AA_DocumentsUsage_CodeRepeat
        {
            get
            {
                return ResourceManager.GetString("AA_DocumentsUsage_CodeRepeat", resourceCulture);
            }
        }

        public static string AA_DocumentsUsage_NameNull
        {
            get
            {
                return ResourceManager.GetString("AA_DocumentsUsage_NameNull", resourceCulture);
            }
        }

        public static string AA_DocumentsUsage_NoSemicolonA
        {
            get
            {
                return ResourceManager.GetString("AA_DocumentsUsage_NoSemicolonA", resourceCulture);
            }
        }

        public static string AA_DocumentsUsage_NoSemicolonB
        {
            get
            {
                return ResourceManager.GetString("AA_DocumentsUsage_NoSemicolonB", resourceCulture);
            }
        }

        public static string AA_DriverPriceValide {
            get {
                return ResourceManager.GetString("AA_DriverPriceValide", resourceCulture);
            }
        }
        
        public static string AA_DriverUnitValide {
            get {
                return ResourceManager.GetString("AA_DriverUnitValide", resourceCulture);
            }
        }
        
        public static string AA_EaccountUnique {
            get {
                return ResourceManager.GetString("AA_EaccountUnique", resourceCulture);
            }
        }
        
        public static string AA_EcodeSetting_CodetypeIsnull {
            get {
                return ResourceManager.GetString("AA_EcodeSetting_CodetypeIsnull", resourceCulture);
            }
        }
        
        public static string AA_EcodeSetting_InterceptModeNull {
            get {
                return ResourceManager.GetString("AA_EcodeSetting_InterceptModeNull", resourceCulture);
            }
        }
        
        public static string AA_EcodeSetting_MorethanFreeItems {
            get {
                return ResourceManager.GetString("AA_EcodeSetting_MorethanFreeItems", resourceCulture);
            }
        }
        
        public static string AA_EcodeSetting_MultiPrefixion {
            get {
                return ResourceManager.GetString("AA_EcodeSetting_MultiPrefixion", resourceCulture);
            }
        }
        
        public static string AA_EcodeSetting_PrefixionNull {
            get {
                return ResourceManager.GetString("AA_EcodeSetting_PrefixionNull", resourceCulture);
            }
        }
        
        public static string AA_EnumAdd {
            get {
                return ResourceManager.GetString("AA_EnumAdd", resourceCulture);
            }
        }
        
        public static string AA_EnumItemCodeDuplicated {
            get {
                return ResourceManager.GetString("AA_EnumItemCodeDuplicated", resourceCulture);
            }
        }
        
        public static string AA_EnumNameNotExistTip {
            get {
                return ResourceManager.GetString("AA_EnumNameNotExistTip", resourceCulture);
            }
        }
        
        public static string AA_Equipment {
            get {
                return ResourceManager.GetString("AA_Equipment", resourceCulture);
            }
        }
    }
}
