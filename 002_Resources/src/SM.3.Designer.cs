namespace Resources {
    public partial class SM {
        
        public static string SM_OptionSetting_FcAuths {
            get {
                return ResourceManager.GetString("SM_OptionSetting_FcAuths", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ForseeAvilableOutQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ForseeAvilableOutQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ForseeAvilableQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ForseeAvilableQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_FreeItem2D {
            get {
                return ResourceManager.GetString("SM_OptionSetting_FreeItem2D", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_FromBusinessData {
            get {
                return ResourceManager.GetString("SM_OptionSetting_FromBusinessData", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_FullMonthlyAvg {
            get {
                return ResourceManager.GetString("SM_OptionSetting_FullMonthlyAvg", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_GenVisitRecord {
            get {
                return ResourceManager.GetString("SM_OptionSetting_GenVisitRecord", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_GoodsAutoAddByCheck {
            get {
                return ResourceManager.GetString("SM_OptionSetting_GoodsAutoAddByCheck", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_GoodsAutoAddByScanning {
            get {
                return ResourceManager.GetString("SM_OptionSetting_GoodsAutoAddByScanning", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_GoodsOutRideByCheck {
            get {
                return ResourceManager.GetString("SM_OptionSetting_GoodsOutRideByCheck", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HighestPPriceControlMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HighestPPriceControlMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HighestPPriceControlMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HighestPPriceControlMode_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HighestPPriceControlMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HighestPPriceControlMode_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HighestPPriceControlMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HighestPPriceControlMode_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HighestPPriceControlModeOutSource {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HighestPPriceControlModeOutSource", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HighestPPriceControlModeOutSource_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HighestPPriceControlModeOutSource_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HighestPPriceControlModeOutSource_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HighestPPriceControlModeOutSource_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HighestPPriceControlModeOutSource_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HighestPPriceControlModeOutSource_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HLStockControlMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HLStockControlMode_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HLStockControlMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HLStockControlMode_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HLStockControlMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HLStockControlMode_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HPPriceControlOccasionOutSource {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HPPriceControlOccasionOutSource", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HPPriceControlOccasionOutSource_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HPPriceControlOccasionOutSource_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HPPriceControlOccasionOutSource_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HPPriceControlOccasionOutSource_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HPPriceControlPasswordOutSource {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HPPriceControlPasswordOutSource", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_HPPriceControlPasswordOutSource_Confirm {
            get {
                return ResourceManager.GetString("SM_OptionSetting_HPPriceControlPasswordOutSource_Confirm", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ICCardPassword {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ICCardPassword", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ICCardPasswordConfirm {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ICCardPasswordConfirm", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ICCardServer {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ICCardServer", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_idCanUseCardWhenOffline {
            get {
                return ResourceManager.GetString("SM_OptionSetting_idCanUseCardWhenOffline", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IncomeTaxCalculateType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IncomeTaxCalculateType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IncomeTaxCalculateType_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IncomeTaxCalculateType_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IncomeTaxCalculateType_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IncomeTaxCalculateType_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IncomeTaxCalculateType_3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IncomeTaxCalculateType_3", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_InStockCostMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_InStockCostMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_InStockCostMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_InStockCostMode_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_InStockCostMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_InStockCostMode_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_InStockCostMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_InStockCostMode_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_InStockCostMode_3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_InStockCostMode_3", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_invAmountsetting {
            get {
                return ResourceManager.GetString("SM_OptionSetting_invAmountsetting", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_InvoicePriceIntegeration {
            get {
                return ResourceManager.GetString("SM_OptionSetting_InvoicePriceIntegeration", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_InvoicePricePrecision {
            get {
                return ResourceManager.GetString("SM_OptionSetting_InvoicePricePrecision", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsAccountedWarehouse {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsAccountedWarehouse", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsAllowInsertCSDayAccount {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsAllowInsertCSDayAccount", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isAutoInputGuide {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isAutoInputGuide", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isAutoPrintShift {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isAutoPrintShift", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isBalanceCanChange {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isBalanceCanChange", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsBatchNumberManage {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsBatchNumberManage", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isBatchNumberViladate {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isBatchNumberViladate", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsBatchNumberWithPriceMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsBatchNumberWithPriceMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsBomChildRepeatControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsBomChildRepeatControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsBookkeepOnlyWhenVoucherAudit {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsBookkeepOnlyWhenVoucherAudit", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isCanDel {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isCanDel", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isCanDiscountAfterMember {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isCanDiscountAfterMember", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isCanDiscountAfterMember_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isCanDiscountAfterMember_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isCanDiscountWithNoPrice {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isCanDiscountWithNoPrice", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsCashFlowMustInput {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsCashFlowMustInput", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsCheckAutoCheck {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsCheckAutoCheck", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsControlCapitalAndARAPDeficit {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsControlCapitalAndARAPDeficit", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsControlPriceValidDecimal {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsControlPriceValidDecimal", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsControlQuantityValidDecimal {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsControlQuantityValidDecimal", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsControlWhenGenerateDoc {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsControlWhenGenerateDoc", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsCreditControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsCreditControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsCustomerCreditControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsCustomerCreditControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isDayByDaySettle {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isDayByDaySettle", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsDelegateDispatchWaitQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsDelegateDispatchWaitQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsDelegateOrderWaitInceptQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsDelegateOrderWaitInceptQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsDelegateOrderWaitSendQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsDelegateOrderWaitSendQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsDelegateReceiveWaitQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsDelegateReceiveWaitQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsDeliveryOrderAutoStockOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsDeliveryOrderAutoStockOrder", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsDirectPaymentMustWithPrepaymentRequisition {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsDirectPaymentMustWithPrepaymentRequisition", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ISDistributionControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ISDistributionControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsEInvoice {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsEInvoice", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsExceedingOrderWhenDelivery {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsExceedingOrderWhenDelivery", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsExceedingOrderWhenPurchase {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsExceedingOrderWhenPurchase", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsExecuteByRequestPurchase {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsExecuteByRequestPurchase", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsFiAndTaxCooperate {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsFiAndTaxCooperate", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsForRetailQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsForRetailQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsGetMaterialsBeyondOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsGetMaterialsBeyondOrder", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isHideAmountWhenShift {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isHideAmountWhenShift", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsHighestPriceControlOutSource {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsHighestPriceControlOutSource", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsHighestPurchasePriceControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsHighestPurchasePriceControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsHLStockControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsHLStockControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsHLStockControlIncludeAllWarehouse {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsHLStockControlIncludeAllWarehouse", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsInventoryClass {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsInventoryClass", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsInventoryWarehousePriority {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsInventoryWarehousePriority", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsInvLocationManage {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsInvLocationManage", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsLowestSalePriceControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsLowestSalePriceControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsManualIntoAmount {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsManualIntoAmount", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsManufacturedWaitIncept {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsManufacturedWaitIncept", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsManufacturedWaitSend {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsManufacturedWaitSend", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsManuProcessControlRange {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsManuProcessControlRange", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsManuProcessControlRange_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsManuProcessControlRange_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsManuProcessControlRange_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsManuProcessControlRange_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsManuProcessControlRange_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsManuProcessControlRange_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsMarketingCanSale {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsMarketingCanSale", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsMarshalingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsMarshalingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsMaterialQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsMaterialQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isMemberByCard {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isMemberByCard", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isMemberInputType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isMemberInputType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsMultiCurrency {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsMultiCurrency", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsMultiMarketing {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsMultiMarketing", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ismustguide {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ismustguide", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isMustReturnByOrig {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isMustReturnByOrig", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsNeedAuditCSDayAccount {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsNeedAuditCSDayAccount", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isNeedPWDWhenOpenCashBox {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isNeedPWDWhenOpenCashBox", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isNewPriorToDetail {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isNewPriorToDetail", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isnosavecannotquit {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isnosavecannotquit", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isnoShiftcannotquit {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isnoShiftcannotquit", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsOnlyControlChangeByHand {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsOnlyControlChangeByHand", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsOrderComingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsOrderComingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsOrderUsingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsOrderUsingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsOtherQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsOtherQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsOtherToBeQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsOtherToBeQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPartnerClass {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPartnerClass", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPayOnlyWhenCashierSignature {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPayOnlyWhenCashierSignature", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPrePaymentMustWithPrepaymentRequisition {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPrePaymentMustWithPrepaymentRequisition", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPriceReportingWithTax {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPriceReportingWithTax", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPriceWithTaxOutSource {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPriceWithTaxOutSource", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isprintremainnumber {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isprintremainnumber", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isprintwhendraft {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isprintwhendraft", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isprintwhenpickup {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isprintwhenpickup", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isprintwhenreserve {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isprintwhenreserve", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsProductWaitingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsProductWaitingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsProgramDossier {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsProgramDossier", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPurchaseInWaitingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPurchaseInWaitingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPurchaseMustWithOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPurchaseMustWithOrder", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPurchaseMustWithPrepaymentRequisition {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPurchaseMustWithPrepaymentRequisition", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPurchaseOrderAutoStockOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPurchaseOrderAutoStockOrder", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPurchasePriceWithTax {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPurchasePriceWithTax", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsPUReturnMustWithOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsPUReturnMustWithOrder", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isQualityPeriodConfirm {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isQualityPeriodConfirm", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isQualityPeriodConfirm_01 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isQualityPeriodConfirm_01", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isQualityPeriodConfirm_02 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isQualityPeriodConfirm_02", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsQualityPeriodManage {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsQualityPeriodManage", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isQuantityNoDecimal {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isQuantityNoDecimal", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isrecordcust {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isrecordcust", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsRetailForDispatchQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsRetailForDispatchQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsReturnMustWithOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsReturnMustWithOrder", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSAInventoryAutoDragInProjectInfo {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSAInventoryAutoDragInProjectInfo", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSaleGoodsWaitingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSaleGoodsWaitingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSaleMustWithOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSaleMustWithOrder", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSaleOutWaitingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSaleOutWaitingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSalerCreditControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSalerCreditControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSDAvilableControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSDAvilableControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSenderUseMobileReceive {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSenderUseMobileReceive", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSenderUseMobileReceiveTitle {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSenderUseMobileReceiveTitle", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsSettleStyleForStorage {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsSettleStyleForStorage", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsShowCashBoard {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsShowCashBoard", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_isshowonhand {
            get {
                return ResourceManager.GetString("SM_OptionSetting_isshowonhand", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsStockGoodsWaitingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsStockGoodsWaitingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsStockOrderAvilableControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsStockOrderAvilableControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsTempDeductInventory {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsTempDeductInventory", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsToBeMarshaledQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsToBeMarshaledQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_IsVoucherNeedSupervisorSign {
            get {
                return ResourceManager.GetString("SM_OptionSetting_IsVoucherNeedSupervisorSign", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_JournalMadeType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_JournalMadeType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_LblConfirmPwd {
            get {
                return ResourceManager.GetString("SM_OptionSetting_LblConfirmPwd", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_LblPwd {
            get {
                return ResourceManager.GetString("SM_OptionSetting_LblPwd", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_LblPwd2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_LblPwd2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_LocationWorkTime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_LocationWorkTime", resourceCulture);
            }
        }
    }
}
