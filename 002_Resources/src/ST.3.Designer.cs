#pragma warning disable 1591

namespace Resources {
    
    
    public partial class ST {
        
        public static string ClientTip_Common_tig {
            get {
                return ResourceManager.GetString("ClientTip_Common_tig", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ToSaleDelivery {
            get {
                return ResourceManager.GetString("ClientTip_Common_ToSaleDelivery", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_TransVoucher_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_TransVoucher_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_TransVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_TransVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_TransVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_TransVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Unaudit {
            get {
                return ResourceManager.GetString("ClientTip_Common_Unaudit", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_UnauditsSuccess {
            get {
                return ResourceManager.GetString("ClientTip_Common_UnauditsSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_UnauditSuccess {
            get {
                return ResourceManager.GetString("ClientTip_Common_UnauditSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Unit2IsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_Unit2IsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Unit2Name {
            get {
                return ResourceManager.GetString("ClientTip_Common_Unit2Name", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_UnitIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_UnitIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_UnitName {
            get {
                return ResourceManager.GetString("ClientTip_Common_UnitName", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VenderInventoryPrice {
            get {
                return ResourceManager.GetString("ClientTip_Common_VenderInventoryPrice", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VendorInventoryName {
            get {
                return ResourceManager.GetString("ClientTip_Common_VendorInventoryName", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VoucherCodeIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_VoucherCodeIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VoucherDate {
            get {
                return ResourceManager.GetString("ClientTip_Common_VoucherDate", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VoucherDate1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_VoucherDate1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VoucherDate2 {
            get {
                return ResourceManager.GetString("ClientTip_Common_VoucherDate2", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VoucherDate3 {
            get {
                return ResourceManager.GetString("ClientTip_Common_VoucherDate3", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VoucherDateIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_VoucherDateIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_VoucherExecuteExceed {
            get {
                return ResourceManager.GetString("ClientTip_Common_VoucherExecuteExceed", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Warehouse {
            get {
                return ResourceManager.GetString("ClientTip_Common_Warehouse", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Warehouse1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Warehouse1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_WarehouseIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_WarehouseIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Warning {
            get {
                return ResourceManager.GetString("ClientTip_Common_Warning", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Yes {
            get {
                return ResourceManager.GetString("ClientTip_Common_Yes", resourceCulture);
            }
        }
        
        public static string ClientTip_CurrentBatchVoucherEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_CurrentBatchVoucherEdit_001", resourceCulture);
            }
        }
        
        public static string ClientTip_CurrentBatchVoucherEdit_002 {
            get {
                return ResourceManager.GetString("ClientTip_CurrentBatchVoucherEdit_002", resourceCulture);
            }
        }
        
        public static string ClientTip_CurrentBatchVoucherEdit_003 {
            get {
                return ResourceManager.GetString("ClientTip_CurrentBatchVoucherEdit_003", resourceCulture);
            }
        }
        
        public static string ClientTip_CurrentBatchVoucherEdit_004 {
            get {
                return ResourceManager.GetString("ClientTip_CurrentBatchVoucherEdit_004", resourceCulture);
            }
        }
        
        public static string ClientTip_CurrentBatchVoucherEdit_005 {
            get {
                return ResourceManager.GetString("ClientTip_CurrentBatchVoucherEdit_005", resourceCulture);
            }
        }
        
        public static string ClientTip_CurrentBatchVoucherEdit_006 {
            get {
                return ResourceManager.GetString("ClientTip_CurrentBatchVoucherEdit_006", resourceCulture);
            }
        }
        
        public static string ClientTip_CurrentBatchVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_CurrentBatchVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_CurrentStockRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_CurrentStockRpt_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_DelegateDispatchVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_DelegateDispatchVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_DelegateDispatchVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_DelegateDispatchVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_DelegateDispatchVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_DelegateDispatchVoucherEdit_05", resourceCulture);
            }
        }
        
        public static string ClientTip_DelegateReceiveExecuteRPT_Title {
            get {
                return ResourceManager.GetString("ClientTip_DelegateReceiveExecuteRPT_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_DelegateReceiveVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_DelegateReceiveVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_DelegateReceiveVoucherEdit_08 {
            get {
                return ResourceManager.GetString("ClientTip_DelegateReceiveVoucherEdit_08", resourceCulture);
            }
        }
        
        public static string ClientTip_MaterialDispatchDetailRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_MaterialDispatchDetailRpt_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_MaterialDispatchSumRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_MaterialDispatchSumRpt_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_MaterialDispatchVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_MaterialDispatchVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_MaterialDispatchVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_MaterialDispatchVoucherEdit_02", resourceCulture);
            }
        }
        
        public static string ClientTip_MaterialDispatchVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_MaterialDispatchVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_MaterialDispatchVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_MaterialDispatchVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_01 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_01", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_010 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_010", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_011 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_011", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_012 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_012", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_013 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_013", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_014 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_014", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_02 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_02", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_03 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_03", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_04 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_04", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_05 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_05", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_06 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_06", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_07 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_07", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_08 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_08", resourceCulture);
            }
        }
        
        public static string ClientTip_MultiInventoryLocation_09 {
            get {
                return ResourceManager.GetString("ClientTip_MultiInventoryLocation_09", resourceCulture);
            }
        }
        
        public static string ClientTip_OtherDispatchDetailRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_OtherDispatchDetailRpt_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_OtherDispatchSumRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_OtherDispatchSumRpt_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_OtherDispatchVoucherAdvancedSearch_title {
            get {
                return ResourceManager.GetString("ClientTip_OtherDispatchVoucherAdvancedSearch_title", resourceCulture);
            }
        }
        
        public static string ClientTip_OtherReceiveDetailRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_OtherReceiveDetailRpt_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_OtherReceiveSumRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_OtherReceiveSumRpt_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_OtherReceiveVoucherAdvancedSearch_title {
            get {
                return ResourceManager.GetString("ClientTip_OtherReceiveVoucherAdvancedSearch_title", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_001", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_002 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_002", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_003 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_003", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_004 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_004", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_005 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_005", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_006 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_006", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_007 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_007", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_008 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_008", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_009 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_009", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_010 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_010", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_011 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_011", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_012 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_012", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_013 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_013", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_014 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_014", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_015 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_015", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_016 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_016", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_017 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_017", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_018 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_018", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_019 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_019", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_020 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_020", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_021 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_021", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_022 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_022", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_023 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_023", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_024 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_024", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_025 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_025", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_026 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_026", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_027 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_027", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_028 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_028", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_029 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_029", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_030 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_030", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_031 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_031", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_032 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_032", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_033 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_033", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_034 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_034", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_035 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_035", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_036 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_036", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_037 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_037", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_038 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_038", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_039 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_039", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_040 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_040", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_041 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_041", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_042 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_042", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_043 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_043", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_044 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_044", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_045 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_045", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_046 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_046", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_047 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_047", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_048 {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_048", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_SearchTitle {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_SearchTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_PeriodStartOfStockVoucherEdit_TsError {
            get {
                return ResourceManager.GetString("ClientTip_PeriodStartOfStockVoucherEdit_TsError", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_02", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_05", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_06 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_06", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_07 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_07", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_08 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_08", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionAdjustVoucherEdit_09 {
            get {
                return ResourceManager.GetString("ClientTip_PositionAdjustVoucherEdit_09", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInit_01 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInit_02 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInit_02", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInit_03 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_001", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_002 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_002", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_003 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_003", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_004 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_004", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_005 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_005", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_006 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_006", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_007 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_007", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_010 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_010", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_011 {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_011", resourceCulture);
            }
        }
        
        public static string ClientTip_PositionInitVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_PositionInitVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_ProcessBatchQuantity_01 {
            get {
                return ResourceManager.GetString("ClientTip_ProcessBatchQuantity_01", resourceCulture);
            }
        }
        
        public static string ClientTip_ProcessBatchQuantity_02 {
            get {
                return ResourceManager.GetString("ClientTip_ProcessBatchQuantity_02", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductCostVoucher_DistributeSuccess {
            get {
                return ResourceManager.GetString("ClientTip_ProductCostVoucher_DistributeSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_02", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_05", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_06 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_06", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_07 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_07", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_08 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_08", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_09 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_09", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_10 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_10", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_11 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_11", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_12 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_12", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_13 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_13", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_14 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_14", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_15 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_15", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_16 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_16", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_17 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_17", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductionCostVoucherEdit_18 {
            get {
                return ResourceManager.GetString("ClientTip_ProductionCostVoucherEdit_18", resourceCulture);
            }
        }
        
        public static string ClientTip_ProductReceiveDetailRpt_Title {
            get {
                return ResourceManager.GetString("ClientTip_ProductReceiveDetailRpt_Title", resourceCulture);
            }
        }
    }
}
