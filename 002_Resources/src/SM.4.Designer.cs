namespace Resources {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class SM {

        public static string SM_OptionSetting_LSPriceControlOccasion {
            get {
                return ResourceManager.GetString("SM_OptionSetting_LSPriceControlOccasion", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ManualInputData {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ManualInputData", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ManufactureControlByProcess {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ManufactureControlByProcess", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ManufactureProcessControlType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ManufactureProcessControlType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Marketing {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Marketing", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MaterialDrawControlType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MaterialDrawControlType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MaterialDrawExceedPlan {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MaterialDrawExceedPlan", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MaxMinSecurityWarehouse {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MaxMinSecurityWarehouse", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MEIntegralKeepDecimal {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MEIntegralKeepDecimal", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MemberStorageIsIntegral {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MemberStorageIsIntegral", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MEUniquePhone {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MEUniquePhone", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MinPriceTypeByOper {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MinPriceTypeByOper", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Month {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Month", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MRPAcquireNumOvertopAdvice {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MRPAcquireNumOvertopAdvice", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MRPOpration {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MRPOpration", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MRPOprationWithProductRate {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MRPOprationWithProductRate", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MRPOprationWithShrinkageRate {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MRPOprationWithShrinkageRate", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_multipay {
            get {
                return ResourceManager.GetString("SM_OptionSetting_multipay", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MustExecuteByPlan {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MustExecuteByPlan", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_MustHaveVisitPlan {
            get {
                return ResourceManager.GetString("SM_OptionSetting_MustHaveVisitPlan", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoDispatchSaleDelivery_Title {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoDispatchSaleDelivery_Title", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoDispatchSaleDelivery_Title1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoDispatchSaleDelivery_Title1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoDispatchSaleDelivery_Value1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoDispatchSaleDelivery_Value1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoDispatchSaleDelivery_Value2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoDispatchSaleDelivery_Value2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoFullMonthlyAvg {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoFullMonthlyAvg", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoSaledDispatchVoucher_Title {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoSaledDispatchVoucher_Title", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoSaledDispatchVoucher_Title1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoSaledDispatchVoucher_Title1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoSaledDispatchVoucher_Value1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoSaledDispatchVoucher_Value1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NoSaledDispatchVoucher_Value2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NoSaledDispatchVoucher_Value2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_NotSASelectSaleOrderControlPartnerDataAuth {
            get {
                return ResourceManager.GetString("SM_OptionSetting_NotSASelectSaleOrderControlPartnerDataAuth", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Ok {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Ok", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_OkTip {
            get {
                return ResourceManager.GetString("SM_OptionSetting_OkTip", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_OnlyAddDefaultMemberTypeForPOS {
            get {
                return ResourceManager.GetString("SM_OptionSetting_OnlyAddDefaultMemberTypeForPOS", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_OpenFaceRecognition {
            get {
                return ResourceManager.GetString("SM_OptionSetting_OpenFaceRecognition", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_OpenPickedUpInStoreFoeOnLine {
            get {
                return ResourceManager.GetString("SM_OptionSetting_OpenPickedUpInStoreFoeOnLine", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_operatedStoreOfferWithTax {
            get {
                return ResourceManager.GetString("SM_OptionSetting_operatedStoreOfferWithTax", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_OptionTip {
            get {
                return ResourceManager.GetString("SM_OptionSetting_OptionTip", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_OrderedButNoSend {
            get {
                return ResourceManager.GetString("SM_OptionSetting_OrderedButNoSend", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PartnerRepeat_AbbName {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PartnerRepeat_AbbName", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PartnerRepeat_MobilePhone {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PartnerRepeat_MobilePhone", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PartnerRepeat_Name {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PartnerRepeat_Name", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PartnerRepeat_TelephoneNo {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PartnerRepeat_TelephoneNo", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PartnerRepeatCheckItems {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PartnerRepeatCheckItems", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PartnerRepeatControlMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PartnerRepeatControlMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PartnerRepeatControlMode_01 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PartnerRepeatControlMode_01", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PartnerRepeatControlMode_11 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PartnerRepeatControlMode_11", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PaymentRegisterDateControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PaymentRegisterDateControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PComparePriceTool {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PComparePriceTool", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoAddDifferenInventoryWhenPageIsNotEmpty {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoAddDifferenInventoryWhenPageIsNotEmpty", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoAddForManuMaterialWhenPageIsNotEmpty {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoAddForManuMaterialWhenPageIsNotEmpty", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoAddForMPWhenPageIsNotEmpty {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoAddForMPWhenPageIsNotEmpty", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoAddForOtherDispatchWhenPageIsNotEmpty {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoAddForOtherDispatchWhenPageIsNotEmpty", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoAddForOtherReceiveWhenPageIsNotEmpty {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoAddForOtherReceiveWhenPageIsNotEmpty", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoAddForPDACheckVoucherForMulti {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoAddForPDACheckVoucherForMulti", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoAddForPUWhenPageIsNotEmpty {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoAddForPUWhenPageIsNotEmpty", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoGetPickingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoGetPickingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_AutoGetPickingQuantityCommon {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_AutoGetPickingQuantityCommon", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_CheckVoucherForMulti_ScanBarCodeAuto {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_CheckVoucherForMulti_ScanBarCodeAuto", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForBlueIsAllowAddNotExistInventoryWhenCheckManuMaterial {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForBlueIsAllowAddNotExistInventoryWhenCheckManuMaterial", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForBlueIsAllowAddNotExistInventoryWhenCheckMP {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForBlueIsAllowAddNotExistInventoryWhenCheckMP", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForBlueIsAllowAddNotExistInventoryWhenCheckPU {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForBlueIsAllowAddNotExistInventoryWhenCheckPU", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForBlueIsAllowAddNotExistInventoryWhenCheckSA {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForBlueIsAllowAddNotExistInventoryWhenCheckSA", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForBlueIsAllowExceedingWhenCheckMaterialDispatch {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForBlueIsAllowExceedingWhenCheckMaterialDispatch", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForBlueIsAllowExceedingWhenCheckSA {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForBlueIsAllowExceedingWhenCheckSA", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForMPBlueIsAllowExceedingWhenCheckMP {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForMPBlueIsAllowExceedingWhenCheckMP", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForMPRedIsAllowExceedingWhenCheckMP {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForMPRedIsAllowExceedingWhenCheckMP", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForPUBlueIsAllowExceedingWhenCheckPU {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForPUBlueIsAllowExceedingWhenCheckPU", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForPURedIsAllowExceedingWhenCheckPU {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForPURedIsAllowExceedingWhenCheckPU", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForRedIsAllowAddNotExistInventoryWhenCheckManuMaterial {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForRedIsAllowAddNotExistInventoryWhenCheckManuMaterial", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForRedIsAllowAddNotExistInventoryWhenCheckMP {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForRedIsAllowAddNotExistInventoryWhenCheckMP", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForRedIsAllowAddNotExistInventoryWhenCheckPU {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForRedIsAllowAddNotExistInventoryWhenCheckPU", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForRedIsAllowAddNotExistInventoryWhenCheckSA {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForRedIsAllowAddNotExistInventoryWhenCheckSA", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForRedIsAllowExceedingWhenCheckMaterialDispatch {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForRedIsAllowExceedingWhenCheckMaterialDispatch", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_ForRedIsAllowExceedingWhenCheckSA {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_ForRedIsAllowExceedingWhenCheckSA", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_InvBarCodeParticipateSumDetails {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_InvBarCodeParticipateSumDetails", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsAllowAddNotExistInventoryWhenCheckOtherDispatch {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsAllowAddNotExistInventoryWhenCheckOtherDispatch", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsAllowAddNotExistInventoryWhenCheckOtherReceive {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsAllowAddNotExistInventoryWhenCheckOtherReceive", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsAllowExceedingWhenCheckOtherDispatch {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsAllowExceedingWhenCheckOtherDispatch", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsAllowExceedingWhenCheckOtherReceive {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsAllowExceedingWhenCheckOtherReceive", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsEnablePickInNoPickForManuReceive {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsEnablePickInNoPickForManuReceive", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsEnablePickInNoPickForMaterialDispatch {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsEnablePickInNoPickForMaterialDispatch", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsEnablePickInNoPickForOtherDispatch {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsEnablePickInNoPickForOtherDispatch", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsEnablePickInNoPickForOtherReceive {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsEnablePickInNoPickForOtherReceive", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsEnablePickInNoPickForPU {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsEnablePickInNoPickForPU", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsEnablePickInNoPickForSA {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsEnablePickInNoPickForSA", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_IsEnablePickInNoPicksCommon {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_IsEnablePickInNoPicksCommon", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_MaterialDispatch_AutoGetPickingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_MaterialDispatch_AutoGetPickingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_MaterialDispatch_ScanBarCodeAuto {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_MaterialDispatch_ScanBarCodeAuto", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_MP_AutoGetPickingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_MP_AutoGetPickingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_MP_ScanBarCodeAuto {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_MP_ScanBarCodeAuto", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_OtherDispatch_AutoGetPickingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_OtherDispatch_AutoGetPickingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_OtherDispatch_ScanBarCodeAuto {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_OtherDispatch_ScanBarCodeAuto", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_OtherReceive_AutoGetPickingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_OtherReceive_AutoGetPickingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_OtherReceive_ScanBarCodeAuto {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_OtherReceive_ScanBarCodeAuto", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_PU_AutoGetPickingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_PU_AutoGetPickingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_PU_ScanBarCodeAuto {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_PU_ScanBarCodeAuto", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDA_SA_ScanBarCodeAuto {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDA_SA_ScanBarCodeAuto", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDACheckAutoAudit {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDACheckAutoAudit", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PDACheckAutoAuditForOtherReceiveVoucher {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PDACheckAutoAuditForOtherReceiveVoucher", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_POSChangeUpperAmount {
            get {
                return ResourceManager.GetString("SM_OptionSetting_POSChangeUpperAmount", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_POSInventoryImgShowType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_POSInventoryImgShowType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_POSSyncTime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_POSSyncTime", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PRAnalysis {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PRAnalysis", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Prepay {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Prepay", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceIntegeration {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceIntegeration", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceMode_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceMode_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceMonition {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceMonition", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceOpportunity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceOpportunity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceOpportunity_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceOpportunity_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceOpportunity_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceOpportunity_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PricePrecision {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PricePrecision", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PriceTimeTick {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PriceTimeTick", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProductInceptControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProductInceptControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProductInceptControlBound {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProductInceptControlBound", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProductInceptControlBound_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProductInceptControlBound_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProductInceptControlBound_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProductInceptControlBound_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProductInceptControlBy {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProductInceptControlBy", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProductInceptControlType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProductInceptControlType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProductRateDecimalDigits {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProductRateDecimalDigits", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Project {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Project", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProportionRatePrecision {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProportionRatePrecision", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Province {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Province", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ProvinceAndCity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ProvinceAndCity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PSTaxCompareTable {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PSTaxCompareTable", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Public {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Public", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PurchaseAdvice {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PurchaseAdvice", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PurchaseAdviceWithProductRate {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PurchaseAdviceWithProductRate", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PurchaseAdviceWithShrinkageRate {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PurchaseAdviceWithShrinkageRate", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_PurchaseOrderAutoStockOrderDateMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_PurchaseOrderAutoStockOrderDateMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_QuantityPrecision {
            get {
                return ResourceManager.GetString("SM_OptionSetting_QuantityPrecision", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_radWarehousingTypeForMP_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_radWarehousingTypeForMP_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_radWarehousingTypeForMP_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_radWarehousingTypeForMP_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_radWarehousingTypeForOM_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_radWarehousingTypeForOM_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_radWarehousingTypeForOM_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_radWarehousingTypeForOM_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ReceiptRegisterDateControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ReceiptRegisterDateControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ReceivableAccount {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ReceivableAccount", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_RetailSettleConvertPaymentType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleConvertPaymentType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_RetailSettleConvertPaymentType_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleConvertPaymentType_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_RetailSettleConvertPaymentType_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleConvertPaymentType_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_RetailSettleConvertPaymentType_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleConvertPaymentType_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_RetailSettleSumRule {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleSumRule", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_RetailSettleSumRule_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleSumRule_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_RetailSettleSumRule_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_RetailSettleSumRule_1", resourceCulture);
            }
        }
    }
}
