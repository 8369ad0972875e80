namespace Resources
{
    public partial class SM {
        public static string SM_VoucherCoding_IsCreatOrderByPrefixion {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_IsCreatOrderByPrefixion", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_IsCreatOrderByPrefixionToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_IsCreatOrderByPrefixionToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Label16 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Label16", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblIsAutoCreate {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblIsAutoCreate", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblIsAutoCreateToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblIsAutoCreateToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblIsAutoFillBreakPoint {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblIsAutoFillBreakPoint", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblIsAutoFillBreakPoinToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblIsAutoFillBreakPoinToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblIsEditable {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblIsEditable", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblIsEditableToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblIsEditableToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblManufactureControlByProcessTitle {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblManufactureControlByProcessTitle", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblPrefixion1 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblPrefixion1", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblPrefixion1ToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblPrefixion1ToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblPrefixion2 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblPrefixion2", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblPrefixion2ToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblPrefixion2ToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblPrefixion3 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblPrefixion3", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblPrefixion3ToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblPrefixion3ToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblSeparator {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblSeparator", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblSeparatorToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblSeparatorToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblSerialNoLength {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblSerialNoLength", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblSerialNoLengthToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblSerialNoLengthToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblStartOrdenalNumber {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblStartOrdenalNumber", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_lblStartOrdenalNumberToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_lblStartOrdenalNumberToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_ManualCoding {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_ManualCoding", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_MDY {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_MDY", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_MY {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_MY", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Nothing {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Nothing", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Prefixion {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Prefixion", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_PrefixionContentToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_PrefixionContentToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_PrefixionDateToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_PrefixionDateToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_PrefixionLength {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_PrefixionLength", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_PrefixionLengthToolTip {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_PrefixionLengthToolTip", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_PreviewSeparator {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_PreviewSeparator", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Save {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Save", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Tab1 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Tab1", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Tab2 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Tab2", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Title {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Title", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Transferredcode {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Transferredcode", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_TransLength {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_TransLength", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Voucher {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Voucher", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_VoucherEncodingMode {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_VoucherEncodingMode", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_VoucherTip1 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_VoucherTip1", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_VoucherTip2 {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_VoucherTip2", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_Y {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_Y", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_YM {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_YM", resourceCulture);
            }
        }
        public static string SM_VoucherCoding_YMD {
            get {
                return ResourceManager.GetString("SM_VoucherCoding_YMD", resourceCulture);
            }
        }
        public static string SM_WarningMessageSetting_CRM_01 {
            get {
                return ResourceManager.GetString("SM_WarningMessageSetting_CRM_01", resourceCulture);
            }
        }
        public static string SM_WarningMessageSetting_CRM_02 {
            get {
                return ResourceManager.GetString("SM_WarningMessageSetting_CRM_02", resourceCulture);
            }
        }
        public static string SM_WarningMessageSetting_RecentDays {
            get {
                return ResourceManager.GetString("SM_WarningMessageSetting_RecentDays", resourceCulture);
            }
        }
        public static string SM_WarningSetting_001 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_001", resourceCulture);
            }
        }
        public static string SM_WarningSetting_002 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_002", resourceCulture);
            }
        }
        public static string SM_WarningSetting_003 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_003", resourceCulture);
            }
        }
        public static string SM_WarningSetting_004 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_004", resourceCulture);
            }
        }
        public static string SM_WarningSetting_005 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_005", resourceCulture);
            }
        }
        public static string SM_WarningSetting_006 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_006", resourceCulture);
            }
        }
        public static string SM_WarningSetting_007 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_007", resourceCulture);
            }
        }
        public static string SM_WarningSetting_008 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_008", resourceCulture);
            }
        }
        public static string SM_WarningSetting_009 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_009", resourceCulture);
            }
        }
        public static string SM_WarningSetting_010 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_010", resourceCulture);
            }
        }
        public static string SM_WarningSetting_011 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_011", resourceCulture);
            }
        }
        public static string SM_WarningSetting_012 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_012", resourceCulture);
            }
        }
        public static string SM_WarningSetting_013 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_013", resourceCulture);
            }
        }
        public static string SM_WarningSetting_014 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_014", resourceCulture);
            }
        }
        public static string SM_WarningSetting_015 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_015", resourceCulture);
            }
        }
        public static string SM_WarningSetting_016 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_016", resourceCulture);
            }
        }
        public static string SM_WarningSetting_017 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_017", resourceCulture);
            }
        }
        public static string SM_WarningSetting_018 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_018", resourceCulture);
            }
        }
        public static string SM_WarningSetting_019 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_019", resourceCulture);
            }
        }
        public static string SM_WarningSetting_020 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_020", resourceCulture);
            }
        }
        public static string SM_WarningSetting_021 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_021", resourceCulture);
            }
        }
        public static string SM_WarningSetting_022 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_022", resourceCulture);
            }
        }
        public static string SM_WarningSetting_023 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_023", resourceCulture);
            }
        }
        public static string SM_WarningSetting_024 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_024", resourceCulture);
            }
        }
        public static string SM_WarningSetting_025 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_025", resourceCulture);
            }
        }
        public static string SM_WarningSetting_026 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_026", resourceCulture);
            }
        }
        public static string SM_WarningSetting_027 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_027", resourceCulture);
            }
        }
        public static string SM_WarningSetting_028 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_028", resourceCulture);
            }
        }
        public static string SM_WarningSetting_029 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_029", resourceCulture);
            }
        }
        public static string SM_WarningSetting_030 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_030", resourceCulture);
            }
        }
        public static string SM_WarningSetting_031 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_031", resourceCulture);
            }
        }
        public static string SM_WarningSetting_032 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_032", resourceCulture);
            }
        }
        public static string SM_WarningSetting_033 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_033", resourceCulture);
            }
        }
        public static string SM_WarningSetting_034 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_034", resourceCulture);
            }
        }
        public static string SM_WarningSetting_035 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_035", resourceCulture);
            }
        }
        public static string SM_WarningSetting_036 {
            get {
                return ResourceManager.GetString("SM_WarningSetting_036", resourceCulture);
            }
        }
        public static string SM_WarningSetting_AskGoodsExpire {
            get {
                return ResourceManager.GetString("SM_WarningSetting_AskGoodsExpire", resourceCulture);
            }
        }
        public static string SM_WarningSetting_AskGoodsExpireDays {
            get {
                return ResourceManager.GetString("SM_WarningSetting_AskGoodsExpireDays", resourceCulture);
            }
        }
        public static string SM_WarningSetting_AskGoodsExpireDaysTip {
            get {
                return ResourceManager.GetString("SM_WarningSetting_AskGoodsExpireDaysTip", resourceCulture);
            }
        }
        public static string SM_WarningSetting_DelaySendGoodsWarning {
            get {
                return ResourceManager.GetString("SM_WarningSetting_DelaySendGoodsWarning", resourceCulture);
            }
        }
        public static string SM_WarningSetting_DelaySendGoodsWarningDays {
            get {
                return ResourceManager.GetString("SM_WarningSetting_DelaySendGoodsWarningDays", resourceCulture);
            }
        }
        public static string SM_WarningSetting_MaxMinWarehousePreAlert {
            get {
                return ResourceManager.GetString("SM_WarningSetting_MaxMinWarehousePreAlert", resourceCulture);
            }
        }
        public static string SM_WarningSetting_MemberUpgradeWarning {
            get {
                return ResourceManager.GetString("SM_WarningSetting_MemberUpgradeWarning", resourceCulture);
            }
        }
        public static string SM00001 {
            get {
                return ResourceManager.GetString("SM00001", resourceCulture);
            }
        }
        public static string SM00002 {
            get {
                return ResourceManager.GetString("SM00002", resourceCulture);
            }
        }
        public static string SM00003 {
            get {
                return ResourceManager.GetString("SM00003", resourceCulture);
            }
        }
        public static string Tool_ConfigSet {
            get {
                return ResourceManager.GetString("Tool_ConfigSet", resourceCulture);
            }
        }
    }
}
