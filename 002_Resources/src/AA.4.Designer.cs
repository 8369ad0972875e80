namespace Resources {
    
    
    public partial class AA {
        
        public static string AA_InventroryClass_ADD {
            get {
                return ResourceManager.GetString("AA_InventroryClass_ADD", resourceCulture);
            }
        }
        
        public static string AA_InventroryClass_Delete {
            get {
                return ResourceManager.GetString("AA_InventroryClass_Delete", resourceCulture);
            }
        }
        
        public static string AA_InventroryClass_Update {
            get {
                return ResourceManager.GetString("AA_InventroryClass_Update", resourceCulture);
            }
        }
        
        public static string AA_Invetnory_ProcureMinBatchIntLength {
            get {
                return ResourceManager.GetString("AA_Invetnory_ProcureMinBatchIntLength", resourceCulture);
            }
        }
        
        public static string AA_Invetnory_ProduceBatchIntLength {
            get {
                return ResourceManager.GetString("AA_Invetnory_ProduceBatchIntLength", resourceCulture);
            }
        }
        
        public static string AA_Invetnory_ProduceMinBatchIntLength {
            get {
                return ResourceManager.GetString("AA_Invetnory_ProduceMinBatchIntLength", resourceCulture);
            }
        }
        
        public static string AA_InvLocation_CodeError01 {
            get {
                return ResourceManager.GetString("AA_InvLocation_CodeError01", resourceCulture);
            }
        }
        
        public static string AA_InvLocation_CodeError02 {
            get {
                return ResourceManager.GetString("AA_InvLocation_CodeError02", resourceCulture);
            }
        }
        
        public static string AA_InvLocation_NameError01 {
            get {
                return ResourceManager.GetString("AA_InvLocation_NameError01", resourceCulture);
            }
        }
        
        public static string AA_InvLocation_NameError02 {
            get {
                return ResourceManager.GetString("AA_InvLocation_NameError02", resourceCulture);
            }
        }
        
        public static string AA_InvLocation_ParentCanNotBeSeft {
            get {
                return ResourceManager.GetString("AA_InvLocation_ParentCanNotBeSeft", resourceCulture);
            }
        }
        
        public static string AA_InvLocationEdit_000 {
            get {
                return ResourceManager.GetString("AA_InvLocationEdit_000", resourceCulture);
            }
        }
        
        public static string AA_invUuperLessLower {
            get {
                return ResourceManager.GetString("AA_invUuperLessLower", resourceCulture);
            }
        }
        
        public static string AA_InvventoryClass_IsSystemFieldNoneParent {
            get {
                return ResourceManager.GetString("AA_InvventoryClass_IsSystemFieldNoneParent", resourceCulture);
            }
        }
        
        public static string AA_IsUseDiscountPolicy {
            get {
                return ResourceManager.GetString("AA_IsUseDiscountPolicy", resourceCulture);
            }
        }
        
        public static string AA_LatestPurchasePrice_GreaterThanZero {
            get {
                return ResourceManager.GetString("AA_LatestPurchasePrice_GreaterThanZero", resourceCulture);
            }
        }
        
        public static string AA_LatestSalePrice_GreaterThanZero {
            get {
                return ResourceManager.GetString("AA_LatestSalePrice_GreaterThanZero", resourceCulture);
            }
        }
        
        public static string AA_LogisticsCampanyTip {
            get {
                return ResourceManager.GetString("AA_LogisticsCampanyTip", resourceCulture);
            }
        }
        
        public static string AA_LogisticsNetwork_ADD {
            get {
                return ResourceManager.GetString("AA_LogisticsNetwork_ADD", resourceCulture);
            }
        }
        
        public static string AA_LogisticsNetwork_Delete {
            get {
                return ResourceManager.GetString("AA_LogisticsNetwork_Delete", resourceCulture);
            }
        }
        
        public static string AA_LogisticsNetwork_Update {
            get {
                return ResourceManager.GetString("AA_LogisticsNetwork_Update", resourceCulture);
            }
        }
        
        public static string AA_MainTableDelete {
            get {
                return ResourceManager.GetString("AA_MainTableDelete", resourceCulture);
            }
        }
        
        public static string AA_MainTableDeleteOutSourcedVendorPrice {
            get {
                return ResourceManager.GetString("AA_MainTableDeleteOutSourcedVendorPrice", resourceCulture);
            }
        }
        
        public static string AA_MainTableDeleteVendorPrice {
            get {
                return ResourceManager.GetString("AA_MainTableDeleteVendorPrice", resourceCulture);
            }
        }
        
        public static string AA_MainUnitNotBelongToGroup {
            get {
                return ResourceManager.GetString("AA_MainUnitNotBelongToGroup", resourceCulture);
            }
        }
        
        public static string AA_MainUnitNull {
            get {
                return ResourceManager.GetString("AA_MainUnitNull", resourceCulture);
            }
        }
        
        public static string AA_MarketNotEqual {
            get {
                return ResourceManager.GetString("AA_MarketNotEqual", resourceCulture);
            }
        }
        
        public static string AA_MReportFinishLowerLimit {
            get {
                return ResourceManager.GetString("AA_MReportFinishLowerLimit", resourceCulture);
            }
        }
        
        public static string AA_MReportUpLimit {
            get {
                return ResourceManager.GetString("AA_MReportUpLimit", resourceCulture);
            }
        }
        
        public static string AA_MultiOrgan_IsBuy {
            get {
                return ResourceManager.GetString("AA_MultiOrgan_IsBuy", resourceCulture);
            }
        }
        
        public static string AA_MultiOrgan_IsDemo {
            get {
                return ResourceManager.GetString("AA_MultiOrgan_IsDemo", resourceCulture);
            }
        }
        
        public static string AA_NoChange {
            get {
                return ResourceManager.GetString("AA_NoChange", resourceCulture);
            }
        }
        
        public static string AA_NoDeleteDateSelected {
            get {
                return ResourceManager.GetString("AA_NoDeleteDateSelected", resourceCulture);
            }
        }
        
        public static string AA_noIsNeedInspect_notUse {
            get {
                return ResourceManager.GetString("AA_noIsNeedInspect_notUse", resourceCulture);
            }
        }
        
        public static string AA_OnlyBoolTip {
            get {
                return ResourceManager.GetString("AA_OnlyBoolTip", resourceCulture);
            }
        }
        
        public static string AA_OnlyIntTip {
            get {
                return ResourceManager.GetString("AA_OnlyIntTip", resourceCulture);
            }
        }
        
        public static string AA_OnlyNumberTip {
            get {
                return ResourceManager.GetString("AA_OnlyNumberTip", resourceCulture);
            }
        }
        
        public static string AA_OppositePartnerCodeTooLong {
            get {
                return ResourceManager.GetString("AA_OppositePartnerCodeTooLong", resourceCulture);
            }
        }
        
        public static string AA_OptionSaveValidate {
            get {
                return ResourceManager.GetString("AA_OptionSaveValidate", resourceCulture);
            }
        }
        
        public static string AA_OutSourced_InventoryNull {
            get {
                return ResourceManager.GetString("AA_OutSourced_InventoryNull", resourceCulture);
            }
        }
        
        public static string AA_OutSourced_MadeRequest {
            get {
                return ResourceManager.GetString("AA_OutSourced_MadeRequest", resourceCulture);
            }
        }
        
        public static string AA_OutSourced_PartnerNull {
            get {
                return ResourceManager.GetString("AA_OutSourced_PartnerNull", resourceCulture);
            }
        }
        
        public static string AA_OutSourced_UnitNull {
            get {
                return ResourceManager.GetString("AA_OutSourced_UnitNull", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrice_Add {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrice_Add", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrice_BatchUpdate {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrice_BatchUpdate", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrice_Delete {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrice_Delete", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrice_ProcessDuplicated {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrice_ProcessDuplicated", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrice_ProcessMustMainUnit {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrice_ProcessMustMainUnit", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrice_SaveSuccess {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrice_SaveSuccess", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrice_TemplateTip {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrice_TemplateTip", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrice_Update {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrice_Update", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPriceProcess_TemplateTip {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPriceProcess_TemplateTip", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrices_Tip1 {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrices_Tip1", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPrices_Title {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPrices_Title", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPricesUpdate_000 {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPricesUpdate_000", resourceCulture);
            }
        }
        
        public static string AA_OutSourcedVendorInventoryPricesUpdate_0001 {
            get {
                return ResourceManager.GetString("AA_OutSourcedVendorInventoryPricesUpdate_0001", resourceCulture);
            }
        }
        
        public static string AA_OutsourcingInspection {
            get {
                return ResourceManager.GetString("AA_OutsourcingInspection", resourceCulture);
            }
        }
        
        public static string AA_OutsourcingInspectionMethod {
            get {
                return ResourceManager.GetString("AA_OutsourcingInspectionMethod", resourceCulture);
            }
        }
        
        public static string AA_PackageExpireDateMorethanZero {
            get {
                return ResourceManager.GetString("AA_PackageExpireDateMorethanZero", resourceCulture);
            }
        }
        
        public static string AA_Partner_ADD {
            get {
                return ResourceManager.GetString("AA_Partner_ADD", resourceCulture);
            }
        }
        
        public static string AA_Partner_Address {
            get {
                return ResourceManager.GetString("AA_Partner_Address", resourceCulture);
            }
        }
        
        public static string AA_Partner_BankInfoError {
            get {
                return ResourceManager.GetString("AA_Partner_BankInfoError", resourceCulture);
            }
        }
        
        public static string AA_Partner_BankInfoTooLong {
            get {
                return ResourceManager.GetString("AA_Partner_BankInfoTooLong", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00001 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00001", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00002 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00002", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00003 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00003", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00004 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00004", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00005 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00005", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00006 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00006", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00007 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00007", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00008 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00008", resourceCulture);
            }
        }
        
        public static string AA_Partner_BatchUpdate_00009 {
            get {
                return ResourceManager.GetString("AA_Partner_BatchUpdate_00009", resourceCulture);
            }
        }
        
        public static string AA_Partner_CannotDisable1 {
            get {
                return ResourceManager.GetString("AA_Partner_CannotDisable1", resourceCulture);
            }
        }
        
        public static string AA_Partner_CannotDisable2 {
            get {
                return ResourceManager.GetString("AA_Partner_CannotDisable2", resourceCulture);
            }
        }
        
        public static string AA_Partner_CannotUpdate {
            get {
                return ResourceManager.GetString("AA_Partner_CannotUpdate", resourceCulture);
            }
        }
        
        public static string AA_Partner_CheckInScopeOutOfRange {
            get {
                return ResourceManager.GetString("AA_Partner_CheckInScopeOutOfRange", resourceCulture);
            }
        }
        
        public static string AA_Partner_ClassMarketDiff {
            get {
                return ResourceManager.GetString("AA_Partner_ClassMarketDiff", resourceCulture);
            }
        }
        
        public static string AA_Partner_CombinePartner {
            get {
                return ResourceManager.GetString("AA_Partner_CombinePartner", resourceCulture);
            }
        }
        
        public static string AA_Partner_CoordinateNotNull {
            get {
                return ResourceManager.GetString("AA_Partner_CoordinateNotNull", resourceCulture);
            }
        }
        
        public static string AA_Partner_DefaultBankAccountAndSettleStyle_00001 {
            get {
                return ResourceManager.GetString("AA_Partner_DefaultBankAccountAndSettleStyle_00001", resourceCulture);
            }
        }
        
        public static string AA_Partner_DefaultBankAccountAndSettleStyle_00002 {
            get {
                return ResourceManager.GetString("AA_Partner_DefaultBankAccountAndSettleStyle_00002", resourceCulture);
            }
        }
        
        public static string AA_Partner_DefaultBankAccountOfPayment_00001 {
            get {
                return ResourceManager.GetString("AA_Partner_DefaultBankAccountOfPayment_00001", resourceCulture);
            }
        }
        
        public static string AA_Partner_DefaultBankAccountOfReceive_00001 {
            get {
                return ResourceManager.GetString("AA_Partner_DefaultBankAccountOfReceive_00001", resourceCulture);
            }
        }
        
        public static string AA_Partner_DefaultBankUnique {
            get {
                return ResourceManager.GetString("AA_Partner_DefaultBankUnique", resourceCulture);
            }
        }
        
        public static string AA_Partner_DefaultSettleStyleOfPayment_00001 {
            get {
                return ResourceManager.GetString("AA_Partner_DefaultSettleStyleOfPayment_00001", resourceCulture);
            }
        }
        
        public static string AA_Partner_DefaultSettleStyleOfReceive_00001 {
            get {
                return ResourceManager.GetString("AA_Partner_DefaultSettleStyleOfReceive_00001", resourceCulture);
            }
        }
        
        public static string AA_Partner_Delete {
            get {
                return ResourceManager.GetString("AA_Partner_Delete", resourceCulture);
            }
        }
        
        public static string AA_Partner_Departmentandmanandpartnerclass {
            get {
                return ResourceManager.GetString("AA_Partner_Departmentandmanandpartnerclass", resourceCulture);
            }
        }
        
        public static string AA_Partner_Disable_00008 {
            get {
                return ResourceManager.GetString("AA_Partner_Disable_00008", resourceCulture);
            }
        }
        
        public static string AA_Partner_ElectronicInvoiceReceiveEMailEmpty {
            get {
                return ResourceManager.GetString("AA_Partner_ElectronicInvoiceReceiveEMailEmpty", resourceCulture);
            }
        }
        
        public static string AA_Partner_ElectronicInvoiceReceiveEMailError {
            get {
                return ResourceManager.GetString("AA_Partner_ElectronicInvoiceReceiveEMailError", resourceCulture);
            }
        }
        
        public static string AA_Partner_ElectronicInvoiceReceiveMobilePhoneEmpty {
            get {
                return ResourceManager.GetString("AA_Partner_ElectronicInvoiceReceiveMobilePhoneEmpty", resourceCulture);
            }
        }
        
        public static string AA_Partner_ElectronicInvoiceReceiveMobilePhoneError {
            get {
                return ResourceManager.GetString("AA_Partner_ElectronicInvoiceReceiveMobilePhoneError", resourceCulture);
            }
        }
        
        public static string AA_Partner_ElectronicInvoiceReceivePlatFormError {
            get {
                return ResourceManager.GetString("AA_Partner_ElectronicInvoiceReceivePlatFormError", resourceCulture);
            }
        }
        
        public static string AA_Partner_EmailFormatErr {
            get {
                return ResourceManager.GetString("AA_Partner_EmailFormatErr", resourceCulture);
            }
        }
        
        public static string AA_Partner_Import_00001 {
            get {
                return ResourceManager.GetString("AA_Partner_Import_00001", resourceCulture);
            }
        }
        
        public static string AA_Partner_Import_00002 {
            get {
                return ResourceManager.GetString("AA_Partner_Import_00002", resourceCulture);
            }
        }
        
        public static string AA_Partner_Import_08 {
            get {
                return ResourceManager.GetString("AA_Partner_Import_08", resourceCulture);
            }
        }
        
        public static string AA_Partner_MB_MustRecordError {
            get {
                return ResourceManager.GetString("AA_Partner_MB_MustRecordError", resourceCulture);
            }
        }
        
        public static string AA_Partner_MB_PurchaseCreditDaysError {
            get {
                return ResourceManager.GetString("AA_Partner_MB_PurchaseCreditDaysError", resourceCulture);
            }
        }
        
        public static string AA_Partner_MB_SaleCreditDaysError {
            get {
                return ResourceManager.GetString("AA_Partner_MB_SaleCreditDaysError", resourceCulture);
            }
        }
        
        public static string AA_Partner_NameOverlapping {
            get {
                return ResourceManager.GetString("AA_Partner_NameOverlapping", resourceCulture);
            }
        }
        
        public static string AA_Partner_NotExists {
            get {
                return ResourceManager.GetString("AA_Partner_NotExists", resourceCulture);
            }
        }
        
        public static string AA_Partner_NotNeedUpdate {
            get {
                return ResourceManager.GetString("AA_Partner_NotNeedUpdate", resourceCulture);
            }
        }
        
        public static string AA_Partner_OneBankAccountInfo {
            get {
                return ResourceManager.GetString("AA_Partner_OneBankAccountInfo", resourceCulture);
            }
        }
        
        public static string AA_Partner_PartnerAddressError {
            get {
                return ResourceManager.GetString("AA_Partner_PartnerAddressError", resourceCulture);
            }
        }
        
        public static string AA_Partner_PMarket {
            get {
                return ResourceManager.GetString("AA_Partner_PMarket", resourceCulture);
            }
        }
        
        public static string AA_Partner_Positon {
            get {
                return ResourceManager.GetString("AA_Partner_Positon", resourceCulture);
            }
        }
        
        public static string AA_Partner_PriceGradeNoAuth {
            get {
                return ResourceManager.GetString("AA_Partner_PriceGradeNoAuth", resourceCulture);
            }
        }
        
        public static string AA_Partner_PriceTax {
            get {
                return ResourceManager.GetString("AA_Partner_PriceTax", resourceCulture);
            }
        }
        
        public static string AA_Partner_PurchaseStartDateError {
            get {
                return ResourceManager.GetString("AA_Partner_PurchaseStartDateError", resourceCulture);
            }
        }
        
        public static string AA_Partner_Repeat_NotSave {
            get {
                return ResourceManager.GetString("AA_Partner_Repeat_NotSave", resourceCulture);
            }
        }
        
        public static string AA_Partner_SaleManUpdate {
            get {
                return ResourceManager.GetString("AA_Partner_SaleManUpdate", resourceCulture);
            }
        }
        
        public static string AA_Partner_SaleStartDateError {
            get {
                return ResourceManager.GetString("AA_Partner_SaleStartDateError", resourceCulture);
            }
        }
        
        public static string AA_Partner_SellCustomer {
            get {
                return ResourceManager.GetString("AA_Partner_SellCustomer", resourceCulture);
            }
        }
        
        public static string AA_Partner_SellCustomerCanNotDelete {
            get {
                return ResourceManager.GetString("AA_Partner_SellCustomerCanNotDelete", resourceCulture);
            }
        }
        
        public static string AA_Partner_SellCustomerwithoutMark {
            get {
                return ResourceManager.GetString("AA_Partner_SellCustomerwithoutMark", resourceCulture);
            }
        }
        
        public static string AA_Partner_SingleAddressError {
            get {
                return ResourceManager.GetString("AA_Partner_SingleAddressError", resourceCulture);
            }
        }
        
        public static string AA_Partner_Update {
            get {
                return ResourceManager.GetString("AA_Partner_Update", resourceCulture);
            }
        }
        
        public static string AA_PartnerAddress_NotNull {
            get {
                return ResourceManager.GetString("AA_PartnerAddress_NotNull", resourceCulture);
            }
        }
        
        public static string AA_PartnerAddress_RepeatItem {
            get {
                return ResourceManager.GetString("AA_PartnerAddress_RepeatItem", resourceCulture);
            }
        }
        
        public static string AA_PartnerAddressMobileNan {
            get {
                return ResourceManager.GetString("AA_PartnerAddressMobileNan", resourceCulture);
            }
        }
        
        public static string AA_PartnerAddressMobileRegex {
            get {
                return ResourceManager.GetString("AA_PartnerAddressMobileRegex", resourceCulture);
            }
        }
        
        public static string AA_PartnerBatchUpdataCollaborationSettingNotAllowed {
            get {
                return ResourceManager.GetString("AA_PartnerBatchUpdataCollaborationSettingNotAllowed", resourceCulture);
            }
        }
        
        public static string AA_PartnerBatchUpdate_Title {
            get {
                return ResourceManager.GetString("AA_PartnerBatchUpdate_Title", resourceCulture);
            }
        }
        
        public static string AA_PartnerBatchUpdateError05 {
            get {
                return ResourceManager.GetString("AA_PartnerBatchUpdateError05", resourceCulture);
            }
        }
        
        public static string AA_PartnerBatchUpdateError06 {
            get {
                return ResourceManager.GetString("AA_PartnerBatchUpdateError06", resourceCulture);
            }
        }
        
        public static string AA_PartnerCheckAddressFormat {
            get {
                return ResourceManager.GetString("AA_PartnerCheckAddressFormat", resourceCulture);
            }
        }
        
        public static string AA_PartnerClass_ADD {
            get {
                return ResourceManager.GetString("AA_PartnerClass_ADD", resourceCulture);
            }
        }
        
        public static string AA_PartnerClass_Delete {
            get {
                return ResourceManager.GetString("AA_PartnerClass_Delete", resourceCulture);
            }
        }
        
        public static string AA_PartnerClass_MarketingOrganError {
            get {
                return ResourceManager.GetString("AA_PartnerClass_MarketingOrganError", resourceCulture);
            }
        }
        
        public static string AA_PartnerClass_Update {
            get {
                return ResourceManager.GetString("AA_PartnerClass_Update", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassCorpBrandUnique {
            get {
                return ResourceManager.GetString("AA_PartnerClassCorpBrandUnique", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassEdit_000 {
            get {
                return ResourceManager.GetString("AA_PartnerClassEdit_000", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassErrorInfo {
            get {
                return ResourceManager.GetString("AA_PartnerClassErrorInfo", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassInventoryClassNotSupport {
            get {
                return ResourceManager.GetString("AA_PartnerClassInventoryClassNotSupport", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassPrice_InventoryClassEndNode {
            get {
                return ResourceManager.GetString("AA_PartnerClassPrice_InventoryClassEndNode", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassPrice_InventoryNull {
            get {
                return ResourceManager.GetString("AA_PartnerClassPrice_InventoryNull", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassPrice_PartnerClassEndNode {
            get {
                return ResourceManager.GetString("AA_PartnerClassPrice_PartnerClassEndNode", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassPrice_PartnerClassNull {
            get {
                return ResourceManager.GetString("AA_PartnerClassPrice_PartnerClassNull", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassPrice_TemplateTip {
            get {
                return ResourceManager.GetString("AA_PartnerClassPrice_TemplateTip", resourceCulture);
            }
        }
        
        public static string AA_PartnerClassPrice_UnitNull {
            get {
                return ResourceManager.GetString("AA_PartnerClassPrice_UnitNull", resourceCulture);
            }
        }
        
        public static string AA_PartnerCodeNotAllowedModifyByCollaboration {
            get {
                return ResourceManager.GetString("AA_PartnerCodeNotAllowedModifyByCollaboration", resourceCulture);
            }
        }
        
        public static string AA_PartnerCollaborationNotChecked {
            get {
                return ResourceManager.GetString("AA_PartnerCollaborationNotChecked", resourceCulture);
            }
        }
        
        public static string AA_PartnerColumnImportTip {
            get {
                return ResourceManager.GetString("AA_PartnerColumnImportTip", resourceCulture);
            }
        }
        
        public static string AA_PartnerCombine_Tip1 {
            get {
                return ResourceManager.GetString("AA_PartnerCombine_Tip1", resourceCulture);
            }
        }
        
        public static string AA_PartnerEdit_000 {
            get {
                return ResourceManager.GetString("AA_PartnerEdit_000", resourceCulture);
            }
        }
        
        public static string AA_PartnerImportPurchase {
            get {
                return ResourceManager.GetString("AA_PartnerImportPurchase", resourceCulture);
            }
        }
        
        public static string AA_PartnerImportSale {
            get {
                return ResourceManager.GetString("AA_PartnerImportSale", resourceCulture);
            }
        }
        
        public static string AA_PartnerImportTip {
            get {
                return ResourceManager.GetString("AA_PartnerImportTip", resourceCulture);
            }
        }
        
        public static string AA_PartnerMarketNotEqual {
            get {
                return ResourceManager.GetString("AA_PartnerMarketNotEqual", resourceCulture);
            }
        }
        
        public static string AA_PartnerOppsiteSystemNotAllowedDelete {
            get {
                return ResourceManager.GetString("AA_PartnerOppsiteSystemNotAllowedDelete", resourceCulture);
            }
        }
        
        public static string AA_PartnerOppsiteSystemNotAllowedModify {
            get {
                return ResourceManager.GetString("AA_PartnerOppsiteSystemNotAllowedModify", resourceCulture);
            }
        }
        
        public static string AA_PartnerOppsiteSystemUniqleCheck {
            get {
                return ResourceManager.GetString("AA_PartnerOppsiteSystemUniqleCheck", resourceCulture);
            }
        }
        
        public static string AA_PartnerPmarket {
            get {
                return ResourceManager.GetString("AA_PartnerPmarket", resourceCulture);
            }
        }
        
        public static string AA_PartnerPmarket_01 {
            get {
                return ResourceManager.GetString("AA_PartnerPmarket_01", resourceCulture);
            }
        }
        
        public static string AA_PartnerToEsn_Title {
            get {
                return ResourceManager.GetString("AA_PartnerToEsn_Title", resourceCulture);
            }
        }
        
        public static string AA_PartnerTypeNotSellCus {
            get {
                return ResourceManager.GetString("AA_PartnerTypeNotSellCus", resourceCulture);
            }
        }
        
        public static string AA_PartnerUnAudited {
            get {
                return ResourceManager.GetString("AA_PartnerUnAudited", resourceCulture);
            }
        }
        
        public static string AA_PartnerUnAuditedDetail {
            get {
                return ResourceManager.GetString("AA_PartnerUnAuditedDetail", resourceCulture);
            }
        }
        
        public static string AA_Person_CanNotUpdateTreeField {
            get {
                return ResourceManager.GetString("AA_Person_CanNotUpdateTreeField", resourceCulture);
            }
        }
        
        public static string AA_Person_CanNotUpdateTwoField {
            get {
                return ResourceManager.GetString("AA_Person_CanNotUpdateTwoField", resourceCulture);
            }
        }
        
        public static string AA_Person_CarSaleVisitSaleMutex {
            get {
                return ResourceManager.GetString("AA_Person_CarSaleVisitSaleMutex", resourceCulture);
            }
        }
        
        public static string AA_Person_DepartmentDisabled {
            get {
                return ResourceManager.GetString("AA_Person_DepartmentDisabled", resourceCulture);
            }
        }
        
        public static string AA_Person_DriverDisabled {
            get {
                return ResourceManager.GetString("AA_Person_DriverDisabled", resourceCulture);
            }
        }
        
        public static string AA_Person_EntryDateLeaveDateCompare {
            get {
                return ResourceManager.GetString("AA_Person_EntryDateLeaveDateCompare", resourceCulture);
            }
        }
        
        public static string AA_Person_HaveSameAccountAndName {
            get {
                return ResourceManager.GetString("AA_Person_HaveSameAccountAndName", resourceCulture);
            }
        }
        
        public static string AA_Person_MustHasEmailOrPhone {
            get {
                return ResourceManager.GetString("AA_Person_MustHasEmailOrPhone", resourceCulture);
            }
        }
        
        public static string AA_Person_NotAllFalse {
            get {
                return ResourceManager.GetString("AA_Person_NotAllFalse", resourceCulture);
            }
        }
        
        public static string AA_Person_NotDisableAutoGenUser {
            get {
                return ResourceManager.GetString("AA_Person_NotDisableAutoGenUser", resourceCulture);
            }
        }
        
        public static string AA_Person_NotEmailFormat {
            get {
                return ResourceManager.GetString("AA_Person_NotEmailFormat", resourceCulture);
            }
        }
        
        public static string AA_Person_OnlyLanmeriaOperator {
            get {
                return ResourceManager.GetString("AA_Person_OnlyLanmeriaOperator", resourceCulture);
            }
        }
        
        public static string AA_Person_OutOfMaxNumber {
            get {
                return ResourceManager.GetString("AA_Person_OutOfMaxNumber", resourceCulture);
            }
        }
        
        public static string AA_Person_PeronUserTypeNull {
            get {
                return ResourceManager.GetString("AA_Person_PeronUserTypeNull", resourceCulture);
            }
        }
        
        public static string AA_Person_UserGroupNull {
            get {
                return ResourceManager.GetString("AA_Person_UserGroupNull", resourceCulture);
            }
        }
        
        public static string AA_PersonDeleteForWF {
            get {
                return ResourceManager.GetString("AA_PersonDeleteForWF", resourceCulture);
            }
        }
        
        public static string AA_PersonEdit_000 {
            get {
                return ResourceManager.GetString("AA_PersonEdit_000", resourceCulture);
            }
        }
        
        public static string AA_PersonImportTip {
            get {
                return ResourceManager.GetString("AA_PersonImportTip", resourceCulture);
            }
        }
        
        public static string AA_PersonIsUsedInUser {
            get {
                return ResourceManager.GetString("AA_PersonIsUsedInUser", resourceCulture);
            }
        }
        
        public static string AA_PersonReferenceByInvoice {
            get {
                return ResourceManager.GetString("AA_PersonReferenceByInvoice", resourceCulture);
            }
        }
        
        public static string AA_Phantom_RequiredChild {
            get {
                return ResourceManager.GetString("AA_Phantom_RequiredChild", resourceCulture);
            }
        }
        
        public static string AA_Phantom_UsedCanNotDisabled {
            get {
                return ResourceManager.GetString("AA_Phantom_UsedCanNotDisabled", resourceCulture);
            }
        }
    }
}
