/*
 * Exposes localized strings as static read-only properties, one per resource key, covering
 * message-center text, a record-update notice and a long run of option-setting captions. Each
 * getter passes its own literal key and the shared resourceCulture field to
 * ResourceManager.GetString, so every read performs a fresh lookup and this part of the class
 * stores nothing. Culture resolution follows the standard ResourceManager rules. A null
 * resourceCulture means the current UI culture, and an entry missing in a specific culture falls
 * back through its parent cultures to the neutral resources. Keys that share a stem and differ by
 * a numeric or Title/Value suffix are still separate entries with separate accessors, and nothing
 * here links one to another.
 */
namespace Resources {
    public partial class SM {
        
        /// <summary>
        /// Nothing is cached in the property, so the body runs on every read. Two reads of the same
        /// property can return different text if resourceCulture or the thread's UI culture changes
        /// between them.
        /// </summary>
        public static string SM_MessageCenter_WarningName {
            get {
                // GetString returns null, not an empty string, when the key exists in no culture
                // reachable through fallback. A caller that calls a method such as Trim directly
                // on the result would then throw NullReferenceException.
                return ResourceManager.GetString("SM_MessageCenter_WarningName", resourceCulture);
            }
        }
        
        /// <summary>
        /// WarningName and WarningServiceName are two independent keys. Sharing a prefix gives them
        /// no common value and no fallback between each other, so translating one entry leaves the
        /// other as it was.
        /// </summary>
        public static string SM_MessageCenter_WarningServiceName {
            get {
                return ResourceManager.GetString("SM_MessageCenter_WarningServiceName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does no formatting. Whatever text the resolved culture holds is returned as
        /// stored, and any placeholder inside it is left for the caller to fill, for example with
        /// string.Format.
        /// </summary>
        public static string SM_MessageCenter_WeekOfDay {
            get {
                return ResourceManager.GetString("SM_MessageCenter_WeekOfDay", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked example of culture fallback: with resourceCulture null and the UI culture fr-CA,
        /// the lookup tries fr-CA, then fr, then the neutral resources. It returns the first entry
        /// found for this key, or null if none of the three has it.
        /// </summary>
        public static string SM_NoMatchingRecordsWereModified {
            get {
                return ResourceManager.GetString("SM_NoMatchingRecordsWereModified", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seven keys 001 to 007 each have their own accessor. The number is part of the key
        /// string, so the getter takes no index, and adding an eighth value needs both a resource
        /// entry and a new property.
        /// </summary>
        public static string SM_OptionSetting_001 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_001", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_002 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_002", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_003 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_003", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_004 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_004", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_005 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_005", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_006 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_006", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_007 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_007", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing 1 and 2 make two separate entries. Reading Comment1 never yields Comment2's
        /// text, even when Comment1 is absent, because ResourceManager falls back across cultures,
        /// never across keys.
        /// </summary>
        public static string SM_OptionSetting_AccountCodingComment1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AccountCodingComment1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AccountCodingComment2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AccountCodingComment2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AccountCodingLevel {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AccountCodingLevel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup is an exact key match, not a prefix match. AccountValueCycle therefore
        /// returns only its own entry and never the text of AccountValueCycleType, although that
        /// key begins with the same characters.
        /// </summary>
        public static string SM_OptionSetting_AccountValueCycle {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AccountValueCycle", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AccountValueCycleType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AccountValueCycleType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_accwhenScan {
            get {
                return ResourceManager.GetString("SM_OptionSetting_accwhenScan", resourceCulture);
            }
        }
        
        /// <summary>
        /// The string literal, not the property name, decides which entry is read. Renaming the
        /// property leaves the lookup working. Editing the literal points it at a different key, or
        /// at no key, in which case the result becomes null.
        /// </summary>
        public static string SM_OptionSetting_AllowCrossStorePickup {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowCrossStorePickup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The base key and the suffixed keys _0 to _3 are five distinct entries. No member here
        /// maps an integer to one of them, so picking the right one from a number is left to the
        /// caller.
        /// </summary>
        public static string SM_OptionSetting_AllowCyclicMaterialType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowCyclicMaterialType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowCyclicMaterialType_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowCyclicMaterialType_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowCyclicMaterialType_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowCyclicMaterialType_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowCyclicMaterialType_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowCyclicMaterialType_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowCyclicMaterialType_3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowCyclicMaterialType_3", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowOneBarcodeToMultiInv {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowOneBarcodeToMultiInv", resourceCulture);
            }
        }
        
        /// <summary>
        /// AllowRepeatCheck and its five ForX variants are six distinct keys. The base entry is not
        /// a default for the variants, so a variant missing from every culture returns null rather
        /// than the base text.
        /// </summary>
        public static string SM_OptionSetting_AllowRepeatCheck {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowRepeatCheck", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowRepeatCheckForMaterialDispatch {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowRepeatCheckForMaterialDispatch", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowRepeatCheckForOtherReceiveVoucher {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowRepeatCheckForOtherReceiveVoucher", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowRepeatCheckForPDA {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowRepeatCheckForPDA", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowRepeatCheckForProductReceive {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowRepeatCheckForProductReceive", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowRepeatCheckForPU {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowRepeatCheckForPU", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and AllowZeroOutOnWarehouse differ only in their last words. Making a new
        /// accessor by copying one of them needs both the property name and the literal changed, or
        /// the copy reads the old entry.
        /// </summary>
        public static string SM_OptionSetting_AllowZeroOutOnLocationManage {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowZeroOutOnLocationManage", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AllowZeroOutOnWarehouse {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AllowZeroOutOnWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys may mix case within one prefix, as in App_lanmeria and APP_Lanmeria. The lookup
        /// matches the key exactly, so each accessor must keep the exact spelling of its resource
        /// entry.
        /// </summary>
        public static string SM_OptionSetting_App_lanmeria_DelVouRecDetail {
            // The getter adds no case folding of its own. The casing in the literal is what gets
            // searched in each culture's resource set at every fallback step.
            get {
                return ResourceManager.GetString("SM_OptionSetting_App_lanmeria_DelVouRecDetail", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_APP_Lanmeria_Franchise {
            get {
                return ResourceManager.GetString("SM_OptionSetting_APP_Lanmeria_Franchise", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_App_lanmeria_MsgAccName {
            get {
                return ResourceManager.GetString("SM_OptionSetting_App_lanmeria_MsgAccName", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_App_lanmeria_SComparePriceTool {
            get {
                return ResourceManager.GetString("SM_OptionSetting_App_lanmeria_SComparePriceTool", resourceCulture);
            }
        }
        
        /// <summary>
        /// A title key and the option keys listed after it are unrelated at lookup time. They
        /// switch language together only because each read passes the same resourceCulture.
        /// </summary>
        public static string SM_OptionSetting_AppOptionsTitle {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AppOptionsTitle", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ApprovalFlow {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ApprovalFlow", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AppUseRunShop {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AppUseRunShop", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ARAPIsControlOrderNum {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ARAPIsControlOrderNum", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ARAPProjectManagement {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ARAPProjectManagement", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AskGoodsForReceiveQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AskGoodsForReceiveQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AskGoodsOccupationQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AskGoodsOccupationQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AskGoodsOnce {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AskGoodsOnce", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AskGoodsOrder {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AskGoodsOrder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _0 and _1 suffixes belong to the key itself. ControlTime_0 and ControlTime_1 further
        /// down are separate entries with the same endings, so a shared suffix does not mean shared
        /// text.
        /// </summary>
        public static string SM_OptionSetting_AskGoodsOrderControlTime_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AskGoodsOrderControlTime_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AskGoodsOrderControlTime_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AskGoodsOrderControlTime_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AskGoodsWaitingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AskGoodsWaitingQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title, Value1 and Value2 under this stem are read by three independent calls. A form
        /// showing them together gets one language for all three only if resourceCulture and the UI
        /// culture stay the same across the reads.
        /// </summary>
        public static string SM_OptionSetting_AssemDetachToGL_Title {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AssemDetachToGL_Title", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AssemDetachToGL_Value1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AssemDetachToGL_Value1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AssemDetachToGL_Value2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AssemDetachToGL_Value2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AsyncInventory {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AsyncInventory", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_autoClear {
            get {
                return ResourceManager.GetString("SM_OptionSetting_autoClear", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_autoclosetime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_autoclosetime", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoConvertPaymentTime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoConvertPaymentTime", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoCustomerPosition {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoCustomerPosition", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_autoDaySettleTime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_autoDaySettleTime", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoDownloadUmemberTime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoDownloadUmemberTime", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoLocation {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoLocation", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoSaleOutInterval {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoSaleOutInterval", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_autoScreensaverstime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_autoScreensaverstime", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoSignOut {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoSignOut", resourceCulture);
            }
        }
        
        /// <summary>
        /// The endings _0X and _1X are literal characters of the key, not a pattern. GetString does
        /// no wildcard matching, so a lookup of AutoSignOutTime_01 would not find the _0X entry.
        /// </summary>
        public static string SM_OptionSetting_AutoSignOutTime_0X {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoSignOutTime_0X", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoSignOutTime_1X {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoSignOutTime_1X", resourceCulture);
            }
        }
        
        /// <summary>
        /// This family has a base key plus _1 to _3, and no _0 accessor among these members, unlike
        /// AllowCyclicMaterialType, which starts at _0. A key name built from a zero-based number
        /// would therefore miss here for 0.
        /// </summary>
        public static string SM_OptionSetting_AutoUseBatchNumberMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoUseBatchNumberMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoUseBatchNumberMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoUseBatchNumberMode_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoUseBatchNumberMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoUseBatchNumberMode_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AutoUseBatchNumberMode_3 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AutoUseBatchNumberMode_3", resourceCulture);
            }
        }
        
        /// <summary>
        /// AvilableControl and AvilableCtrl end differently, so they are two entries, each with its
        /// own text per culture. Reading one never returns the other.
        /// </summary>
        public static string SM_OptionSetting_AvilableControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AvilableControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_AvilableCtrl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_AvilableCtrl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_BarCodeManage {
            get {
                return ResourceManager.GetString("SM_OptionSetting_BarCodeManage", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_BaseData {
            get {
                return ResourceManager.GetString("SM_OptionSetting_BaseData", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_BatchNumberAutoBuild {
            get {
                return ResourceManager.GetString("SM_OptionSetting_BatchNumberAutoBuild", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ForReturn key is a separate entry from BatchNumberAutoBuild. A culture that
        /// localizes only the base key still yields the neutral-culture text, or null, for this
        /// one.
        /// </summary>
        public static string SM_OptionSetting_BatchNumberAutoBuildForReturn {
            get {
                return ResourceManager.GetString("SM_OptionSetting_BatchNumberAutoBuildForReturn", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_BatchNumberManage {
            get {
                return ResourceManager.GetString("SM_OptionSetting_BatchNumberManage", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_batchWarehourseOutput {
            get {
                return ResourceManager.GetString("SM_OptionSetting_batchWarehourseOutput", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_BillPrint {
            get {
                return ResourceManager.GetString("SM_OptionSetting_BillPrint", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two-digit suffixes _01 and _11 are compared as text. _01 is not the same key as _1,
        /// so leading zeros in the literal matter.
        /// </summary>
        public static string SM_OptionSetting_BomChildRepeatControlMode_01 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_BomChildRepeatControlMode_01", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_BomChildRepeatControlMode_11 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_BomChildRepeatControlMode_11", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CalculateTypeOfDrawMaterial {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CalculateTypeOfDrawMaterial", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CalculateTypeOfDrawMaterial_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CalculateTypeOfDrawMaterial_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CalculateTypeOfDrawMaterial_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CalculateTypeOfDrawMaterial_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Short keys such as Cancel still carry the SM_OptionSetting_ prefix. This entry is
        /// therefore separate from any other cancel text the program holds under a different
        /// prefix.
        /// </summary>
        public static string SM_OptionSetting_Cancel {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Cancel", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CancelTip {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CancelTip", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CanInputAmount {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CanInputAmount", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CanInputWhenNoRetailPrice {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CanInputWhenNoRetailPrice", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CanMakerIsAuditor {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CanMakerIsAuditor", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys differ only by the O in OMS01. Because matching is exact, each getter reaches
        /// its own entry with no overlap.
        /// </summary>
        public static string SM_OptionSetting_CanNewMaterialOnBusiTypeOfMS01 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CanNewMaterialOnBusiTypeOfMS01", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CanNewMaterialOnBusiTypeOfOMS01 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CanNewMaterialOnBusiTypeOfOMS01", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CardSettlementWithoutScores {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CardSettlementWithoutScores", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CashBankMoneyFlow {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CashBankMoneyFlow", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Cashier {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Cashier", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CashierCheckAccount {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CashierCheckAccount", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CheckBusinessToGL_Title {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CheckBusinessToGL_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group has a second title key, Title2, alongside Title, while the AssemDetachToGL
        /// group has only one. Code that swaps the stem between the two groups would not find a
        /// Title2 entry for AssemDetachToGL here.
        /// </summary>
        public static string SM_OptionSetting_CheckBusinessToGL_Title2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CheckBusinessToGL_Title2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CheckBusinessToGL_Value1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CheckBusinessToGL_Value1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CheckBusinessToGL_Value2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CheckBusinessToGL_Value2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The base CheckMode key and its _0 and _1 entries are read separately. Showing the base
        /// text with one of the suffixed captions takes two GetString calls, and each call resolves
        /// culture independently.
        /// </summary>
        public static string SM_OptionSetting_CheckMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CheckMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CheckMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CheckMode_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CheckMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CheckMode_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_City {
            get {
                return ResourceManager.GetString("SM_OptionSetting_City", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CloudPrint {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CloudPrint", resourceCulture);
            }
        }
        
        /// <summary>
        /// SM_OptionSetting_Comment1 and SM_OptionSetting_AccountCodingComment1 share the ending
        /// Comment1 but are unrelated keys, because the whole string after the prefix is compared,
        /// not its tail.
        /// </summary>
        public static string SM_OptionSetting_Comment1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Comment1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Comment2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Comment2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ConsignTiptopPriceControl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ConsignTiptopPriceControl", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ConsignTiptopPriceControlType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ConsignTiptopPriceControlType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlCapitalAndARAPDeficitMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlCapitalAndARAPDeficitMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// The base ControlMinPriceType key is followed by three suffixed keys, _0 to _2. Each
        /// suffixed getter returns only its own entry, never the base text.
        /// </summary>
        public static string SM_OptionSetting_ControlMinPriceType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlMinPriceType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlMinPriceType_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlMinPriceType_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlMinPriceType_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlMinPriceType_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlMinPriceType_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlMinPriceType_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlSignInScope {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlSignInScope", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlTime {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlTime", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlTime_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlTime_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlTime_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlTime_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// ControlType_0 to _2 have no base ControlType accessor among these members. Unlike the
        /// ControlTime and CostCalculateType groups, this one has no shared heading key here.
        /// </summary>
        public static string SM_OptionSetting_ControlType_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlType_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlType_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlType_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ControlType_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ControlType_2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CostCalculateType {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CostCalculateType", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CostCalculateType_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CostCalculateType_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CostCalculateType_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CostCalculateType_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three CreditControlingMode keys have no base accessor here either. The property
        /// names repeat the literal exactly, so a caller written with a different spelling fails to
        /// compile rather than reading a null entry.
        /// </summary>
        public static string SM_OptionSetting_CreditControlingMode_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CreditControlingMode_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CreditControlingMode_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CreditControlingMode_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CreditControlingMode_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CreditControlingMode_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the literal both use ContolRange. A caller that types ControlRange
        /// gets a compile error against this class, and the resource entry must carry the same
        /// ContolRange spelling to be found.
        /// </summary>
        public static string SM_OptionSetting_CustomerCreditContolRange_0 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CustomerCreditContolRange_0", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CustomerCreditContolRange_1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CustomerCreditContolRange_1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CustomerCreditContolRange_2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CustomerCreditContolRange_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// CustomerCreditOccupy, its Comment key and Comment1 and Comment2 are four entries.
        /// Comment is not a fallback for Comment1 or Comment2 when those are missing.
        /// </summary>
        public static string SM_OptionSetting_CustomerCreditOccupy {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CustomerCreditOccupy", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CustomerCreditOccupyComment {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CustomerCreditOccupyComment", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CustomerCreditOccupyComment1 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CustomerCreditOccupyComment1", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_CustomerCreditOccupyComment2 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_CustomerCreditOccupyComment2", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Daily {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Daily", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DataDecimalChanged {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DataDecimalChanged", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns a caption string, not a number. It does not read, parse or check any
        /// precision value, so the digits applied to data are not taken from this property.
        /// </summary>
        public static string SM_OptionSetting_DataPrecision {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DataPrecision", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_dataSaveDays {
            get {
                return ResourceManager.GetString("SM_OptionSetting_dataSaveDays", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_dealAmountSetting {
            get {
                return ResourceManager.GetString("SM_OptionSetting_dealAmountSetting", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DeliveryEntryNewMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DeliveryEntryNewMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DeliveryOrderAutoStockOrderDateMode {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DeliveryOrderAutoStockOrderDateMode", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_Department {
            get {
                return ResourceManager.GetString("SM_OptionSetting_Department", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like DataPrecision, this and DiscountRateDecimalDigits return only display text.
        /// Converting any figure in the text to an integer would be the caller's task, and it could
        /// fail on a culture that writes digits differently.
        /// </summary>
        public static string SM_OptionSetting_DeprRateDecimalDigits {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DeprRateDecimalDigits", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DetaileMerge {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DetaileMerge", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DiscountRateDecimalDigits {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DiscountRateDecimalDigits", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DistributeSetCtrl {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributeSetCtrl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five DistributeWarehouse_ keys share a stem and an underscore, then name different
        /// vouchers. Each accessor reads only its own entry, and adding a voucher type needs a new
        /// entry and a new getter.
        /// </summary>
        public static string SM_OptionSetting_DistributeWarehouse_DistributeVoucher {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributeWarehouse_DistributeVoucher", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DistributeWarehouse_OtherDispatchVoucher {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributeWarehouse_OtherDispatchVoucher", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DistributeWarehouse_RoundStoreAffectction {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributeWarehouse_RoundStoreAffectction", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DistributeWarehouse_StockRequestVoucher {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributeWarehouse_StockRequestVoucher", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DistributeWarehouse_TransVoucher {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributeWarehouse_TransVoucher", resourceCulture);
            }
        }
        
        /// <summary>
        /// DistributeWarehouseRangeSet has no underscore after DistributeWarehouse. It is therefore
        /// not in the same underscore-separated group as the voucher keys, and any code that
        /// selects keys by the DistributeWarehouse_ prefix would skip it.
        /// </summary>
        public static string SM_OptionSetting_DistributeWarehouseRangeSet {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributeWarehouseRangeSet", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _01 and _02 suffixes are text, as with the BomChildRepeatControlMode keys. A lookup
        /// built as DistributionControlMethod_1 would find neither entry.
        /// </summary>
        public static string SM_OptionSetting_DistributionControlMethod_01 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributionControlMethod_01", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DistributionControlMethod_02 {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributionControlMethod_02", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DistributionForDispatchQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributionForDispatchQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_DistributionForReceiveQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_DistributionForReceiveQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        /// ESOptionsTitle and AppOptionsTitle are separate title keys. Each is resolved on its own
        /// read with the same culture rules as every other accessor in the class.
        /// </summary>
        public static string SM_OptionSetting_ESOptionsTitle {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ESOptionsTitle", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ESOrderUsingQuantity {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ESOrderUsingQuantity", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ExceedProductByOrders {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ExceedProductByOrders", resourceCulture);
            }
        }
        
        /// <summary>
        /// This stem has four keys made by adding ControlStorage, OutSource, or both, in that
        /// order. The word order is fixed in each literal, so a key written OutSourceControlStorage
        /// is not one of them.
        /// </summary>
        public static string SM_OptionSetting_ExceedReceiveByProccessreceipt {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ExceedReceiveByProccessreceipt", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ExceedReceiveByProccessreceiptControlStorage {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ExceedReceiveByProccessreceiptControlStorage", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ExceedReceiveByProccessreceiptControlStorageOutSource {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ExceedReceiveByProccessreceiptControlStorageOutSource", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ExceedReceiveByProccessreceiptOutSource {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ExceedReceiveByProccessreceiptOutSource", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ExceedStorageByProccessreceipt {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ExceedStorageByProccessreceipt", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ExceedStorageByProccessreceiptOutSource {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ExceedStorageByProccessreceiptOutSource", resourceCulture);
            }
        }
        
        /// <summary>
        /// Exchange-rate precision is returned as caption text in the same way as DataPrecision.
        /// The getter supplies no rounding rule and no digit count to the caller.
        /// </summary>
        public static string SM_OptionSetting_ExchangeRatePrecision {
            get {
                return ResourceManager.GetString("SM_OptionSetting_ExchangeRatePrecision", resourceCulture);
            }
        }
        
        public static string SM_OptionSetting_ExpenseBill {
            // GetString throws MissingManifestResourceException when no resource set can be found
            // even for the neutral culture. That is a different failure from the null returned
            // when the resource set exists but lacks this key.
            get {
                // The ExpenseBill key is looked up with the same resourceCulture as every accessor
                // above. Setting that field once changes the language of all these properties on
                // their next read.
                return ResourceManager.GetString("SM_OptionSetting_ExpenseBill", resourceCulture);
            }
        }
    }
}
