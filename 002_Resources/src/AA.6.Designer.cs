namespace Resources {
    public partial class AA {
        
        public static string AA_Routing_CompletePercentageOutOfRange {
            get {
                return ResourceManager.GetString("AA_Routing_CompletePercentageOutOfRange", resourceCulture);
            }
        }
        
        public static string AA_Routing_DetailsNull {
            get {
                return ResourceManager.GetString("AA_Routing_DetailsNull", resourceCulture);
            }
        }
        
        public static string AA_Routing_DiabledCanNotDelete {
            get {
                return ResourceManager.GetString("AA_Routing_DiabledCanNotDelete", resourceCulture);
            }
        }
        
        public static string AA_Routing_InventoryDisabled {
            get {
                return ResourceManager.GetString("AA_Routing_InventoryDisabled", resourceCulture);
            }
        }
        
        public static string AA_Routing_JobSequenceLessThan0 {
            get {
                return ResourceManager.GetString("AA_Routing_JobSequenceLessThan0", resourceCulture);
            }
        }

        public static string AA_Routing_NameCanNotBeNull {
            get {
                return ResourceManager.GetString("AA_Routing_NameCanNotBeNull", resourceCulture);
            }
        }
        
        public static string AA_Routing_ProductProcessDisabled {
            get {
                return ResourceManager.GetString("AA_Routing_ProductProcessDisabled", resourceCulture);
            }
        }
        
        public static string AA_Routing_ProductProcessNull {
            get {
                return ResourceManager.GetString("AA_Routing_ProductProcessNull", resourceCulture);
            }
        }
        
        public static string AA_Routing_QualifiedRateOutOfRange {
            get {
                return ResourceManager.GetString("AA_Routing_QualifiedRateOutOfRange", resourceCulture);
            }
        }
        
        public static string AA_Routing_RateOfExchangeLessThan0 {
            get {
                return ResourceManager.GetString("AA_Routing_RateOfExchangeLessThan0", resourceCulture);
            }
        }
        
        public static string AA_Routing_RefCanNotDelete {
            get {
                return ResourceManager.GetString("AA_Routing_RefCanNotDelete", resourceCulture);
            }
        }
        
        public static string AA_Routing_SalaryLessThan0 {
            get {
                return ResourceManager.GetString("AA_Routing_SalaryLessThan0", resourceCulture);
            }
        }
        
        public static string AA_Routing_TimeSheetLessThan0 {
            get {
                return ResourceManager.GetString("AA_Routing_TimeSheetLessThan0", resourceCulture);
            }
        }
        
        public static string AA_Routing_TimeSheetUnitNull {
            get {
                return ResourceManager.GetString("AA_Routing_TimeSheetUnitNull", resourceCulture);
            }
        }
        
        public static string AA_Routing_WorkPriceLessThan0 {
            get {
                return ResourceManager.GetString("AA_Routing_WorkPriceLessThan0", resourceCulture);
            }
        }
        
        public static string AA_Routing_WorkShopCanNotBeDisabled {
            get {
                return ResourceManager.GetString("AA_Routing_WorkShopCanNotBeDisabled", resourceCulture);
            }
        }
        
        public static string AA_Routing_WorkShopDisabled {
            get {
                return ResourceManager.GetString("AA_Routing_WorkShopDisabled", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_101 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_101", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_102 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_102", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_103 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_103", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_104 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_104", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_105 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_105", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_106 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_106", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_107 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_107", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_108 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_108", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_109 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_109", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_110 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_110", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_111 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_111", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_112 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_112", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_113 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_113", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_114 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_114", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_115 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_115", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_116 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_116", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_117 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_117", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_118 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_118", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_119 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_119", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_120 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_120", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_121 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_121", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_122 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_122", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_123 {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_123", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_StandardWorkingHours {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_StandardWorkingHours", resourceCulture);
            }
        }
        
        public static string AA_RoutingDetail_TimesheetUnit {
            get {
                return ResourceManager.GetString("AA_RoutingDetail_TimesheetUnit", resourceCulture);
            }
        }

        public static string AA_RoutingDoubleListAudit_Validate_Disabled {
            get {
                return ResourceManager.GetString("AA_RoutingDoubleListAudit_Validate_Disabled", resourceCulture);
            }
        }
        
        public static string AA_RoutingDoubleListDelete_Validate_Audit {
            get {
                return ResourceManager.GetString("AA_RoutingDoubleListDelete_Validate_Audit", resourceCulture);
            }
        }
        
        public static string AA_RoutingDoubleListDelete_ValidateBatch_Audit {
            get {
                return ResourceManager.GetString("AA_RoutingDoubleListDelete_ValidateBatch_Audit", resourceCulture);
            }
        }
        
        public static string AA_RoutingDoubleListUnaudit_Validate_Disabled {
            get {
                return ResourceManager.GetString("AA_RoutingDoubleListUnaudit_Validate_Disabled", resourceCulture);
            }
        }
        
        public static string AA_RoutingDoubleListUnaudit_ValidateBatch_Disabled {
            get {
                return ResourceManager.GetString("AA_RoutingDoubleListUnaudit_ValidateBatch_Disabled", resourceCulture);
            }
        }
        
        public static string AA_RoutingProcess_EndProcessCannotNeedTransfer {
            get {
                return ResourceManager.GetString("AA_RoutingProcess_EndProcessCannotNeedTransfer", resourceCulture);
            }
        }
        
        public static string AA_RoutingProcess_NeedTransferCannotAuoTransfer {
            get {
                return ResourceManager.GetString("AA_RoutingProcess_NeedTransferCannotAuoTransfer", resourceCulture);
            }
        }
        
        public static string AA_RoutingProcess_ProcessInspectionCannotAuoTransfer {
            get {
                return ResourceManager.GetString("AA_RoutingProcess_ProcessInspectionCannotAuoTransfer", resourceCulture);
            }
        }
        
        public static string AA_SelectFreeItem_FilterAlert {
            get {
                return ResourceManager.GetString("AA_SelectFreeItem_FilterAlert", resourceCulture);
            }
        }
        
        public static string AA_SelttlementPartnerShouldBeAudited {
            get {
                return ResourceManager.GetString("AA_SelttlementPartnerShouldBeAudited", resourceCulture);
            }
        }
        
        public static string AA_SettleStyle_defaultAccount_update {
            get {
                return ResourceManager.GetString("AA_SettleStyle_defaultAccount_update", resourceCulture);
            }
        }
        
        public static string AA_SettleStyle_defaultAccountAndDisable_update {
            get {
                return ResourceManager.GetString("AA_SettleStyle_defaultAccountAndDisable_update", resourceCulture);
            }
        }
        
        public static string AA_SettleStyle_Disable_update {
            get {
                return ResourceManager.GetString("AA_SettleStyle_Disable_update", resourceCulture);
            }
        }
        
        public static string AA_SettleStyle_DisableWithUMember_update {
            get {
                return ResourceManager.GetString("AA_SettleStyle_DisableWithUMember_update", resourceCulture);
            }
        }
        
        public static string AA_SettleStyle_UsedByCheque {
            get {
                return ResourceManager.GetString("AA_SettleStyle_UsedByCheque", resourceCulture);
            }
        }
        
        public static string AA_SettleStyle_virtualpay {
            get {
                return ResourceManager.GetString("AA_SettleStyle_virtualpay", resourceCulture);
            }
        }
        
        public static string AA_SettleStyle_virtualpay_delete {
            get {
                return ResourceManager.GetString("AA_SettleStyle_virtualpay_delete", resourceCulture);
            }
        }
        
        public static string AA_SettleStyle_virtualpay_update {
            get {
                return ResourceManager.GetString("AA_SettleStyle_virtualpay_update", resourceCulture);
            }
        }
        
        public static string AA_SettleStyleEdit_000 {
            get {
                return ResourceManager.GetString("AA_SettleStyleEdit_000", resourceCulture);
            }
        }
        
        public static string AA_SettleStyleEdit_NotEditNameCode {
            get {
                return ResourceManager.GetString("AA_SettleStyleEdit_NotEditNameCode", resourceCulture);
            }
        }
        
        public static string AA_ShowMore {
            get {
                return ResourceManager.GetString("AA_ShowMore", resourceCulture);
            }
        }

        public static string AA_StoreInventoryPrice_Add {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_Add", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_CheckUnique {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_CheckUnique", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_Delete {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_Delete", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_DepartmentIDUniq {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_DepartmentIDUniq", resourceCulture);
            }
        }

        public static string AA_StoreInventoryPrice_DimensionSelect {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_DimensionSelect", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_DistrictIDUniq {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_DistrictIDUniq", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_DistrictNull {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_DistrictNull", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_MemberPrice {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_MemberPrice", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_RetailPrice {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_RetailPrice", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_SelectTitle {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_SelectTitle", resourceCulture);
            }
        }

        public static string AA_StoreInventoryPrice_StoreDimensionChange {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_StoreDimensionChange", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_StoreMemberPriceNull {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_StoreMemberPriceNull", resourceCulture);
            }
        }

        public static string AA_StoreInventoryPrice_StoreRetailPriceNull {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_StoreRetailPriceNull", resourceCulture);
            }
        }

        public static string AA_StoreInventoryPrice_StoreTypeIDUniq {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_StoreTypeIDUniq", resourceCulture);
            }
        }

        public static string AA_StoreInventoryPrice_StoreTypeNull {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_StoreTypeNull", resourceCulture);
            }
        }

        public static string AA_StoreInventoryPrice_Title {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_Title", resourceCulture);
            }
        }
        
        public static string AA_StoreInventoryPrice_Update {
            get {
                return ResourceManager.GetString("AA_StoreInventoryPrice_Update", resourceCulture);
            }
        }
        
        public static string AA_StringOutRangeTip {
            get {
                return ResourceManager.GetString("AA_StringOutRangeTip", resourceCulture);
            }
        }

        public static string AA_Substitute_CodeNotNull {
            get {
                return ResourceManager.GetString("AA_Substitute_CodeNotNull", resourceCulture);
            }
        }
        
        public static string AA_Substitute_Create {
            get {
                return ResourceManager.GetString("AA_Substitute_Create", resourceCulture);
            }
        }

        public static string AA_Substitute_Delete {
            get {
                return ResourceManager.GetString("AA_Substitute_Delete", resourceCulture);
            }
        }
        
        public static string AA_Substitute_DetailEqualMainInvntory {
            get {
                return ResourceManager.GetString("AA_Substitute_DetailEqualMainInvntory", resourceCulture);
            }
        }
        
        public static string AA_Substitute_Empty {
            get {
                return ResourceManager.GetString("AA_Substitute_Empty", resourceCulture);
            }
        }

        public static string AA_Substitute_Item_Empty {
            get {
                return ResourceManager.GetString("AA_Substitute_Item_Empty", resourceCulture);
            }
        }
        
        public static string AA_Substitute_ItemEqualError {
            get {
                return ResourceManager.GetString("AA_Substitute_ItemEqualError", resourceCulture);
            }
        }
        
        public static string AA_Substitute_ItemInv_NotNull {
            get {
                return ResourceManager.GetString("AA_Substitute_ItemInv_NotNull", resourceCulture);
            }
        }
        
        public static string AA_Substitute_ItemPriority_NotEmpty {
            get {
                return ResourceManager.GetString("AA_Substitute_ItemPriority_NotEmpty", resourceCulture);
            }
        }
        
        public static string AA_Substitute_ItemPriority_NotEqual {
            get {
                return ResourceManager.GetString("AA_Substitute_ItemPriority_NotEqual", resourceCulture);
            }
        }
        
        public static string AA_Substitute_MainInvDisabled {
            get {
                return ResourceManager.GetString("AA_Substitute_MainInvDisabled", resourceCulture);
            }
        }
        
        public static string AA_Substitute_MainIsMaterial {
            get {
                return ResourceManager.GetString("AA_Substitute_MainIsMaterial", resourceCulture);
            }
        }

        public static string AA_Substitute_NameNotNull {
            get {
                return ResourceManager.GetString("AA_Substitute_NameNotNull", resourceCulture);
            }
        }
        
        public static string AA_Substitute_NotAuth {
            get {
                return ResourceManager.GetString("AA_Substitute_NotAuth", resourceCulture);
            }
        }

        public static string AA_Substitute_NotUnique {
            get {
                return ResourceManager.GetString("AA_Substitute_NotUnique", resourceCulture);
            }
        }
        
        public static string AA_Substitute_SubInvDisabled {
            get {
                return ResourceManager.GetString("AA_Substitute_SubInvDisabled", resourceCulture);
            }
        }
        
        public static string AA_Substitute_SubIsMaterial {
            get {
                return ResourceManager.GetString("AA_Substitute_SubIsMaterial", resourceCulture);
            }
        }
        
        public static string AA_Substitute_UniqueCode {
            get {
                return ResourceManager.GetString("AA_Substitute_UniqueCode", resourceCulture);
            }
        }
        
        public static string AA_Substitute_Update {
            get {
                return ResourceManager.GetString("AA_Substitute_Update", resourceCulture);
            }
        }
        
        public static string AA_SubstituteMainQuantityLargerZero {
            get {
                return ResourceManager.GetString("AA_SubstituteMainQuantityLargerZero", resourceCulture);
            }
        }
        
        public static string AA_SubstituteSubItemQuantityLargerZero {
            get {
                return ResourceManager.GetString("AA_SubstituteSubItemQuantityLargerZero", resourceCulture);
            }
        }
        
        public static string AA_SyncData_AddInvClassSystemField {
            get {
                return ResourceManager.GetString("AA_SyncData_AddInvClassSystemField", resourceCulture);
            }
        }
        
        public static string AA_SyncData_Delete {
            get {
                return ResourceManager.GetString("AA_SyncData_Delete", resourceCulture);
            }
        }
        
        public static string AA_SyncData_InvClassBCOpen {
            get {
                return ResourceManager.GetString("AA_SyncData_InvClassBCOpen", resourceCulture);
            }
        }
        
        public static string AA_SyncData_InventoryBCOpen {
            get {
                return ResourceManager.GetString("AA_SyncData_InventoryBCOpen", resourceCulture);
            }
        }
        
        public static string AA_SyncData_IsOnDeleting {
            get {
                return ResourceManager.GetString("AA_SyncData_IsOnDeleting", resourceCulture);
            }
        }
        
        public static string AA_SyncData_PARKINGCHARGE {
            get {
                return ResourceManager.GetString("AA_SyncData_PARKINGCHARGE", resourceCulture);
            }
        }
        
        public static string AA_SyncData_ParkingChargeDelete {
            get {
                return ResourceManager.GetString("AA_SyncData_ParkingChargeDelete", resourceCulture);
            }
        }
        
        public static string AA_SyncData_ParkingChargeUpdate {
            get {
                return ResourceManager.GetString("AA_SyncData_ParkingChargeUpdate", resourceCulture);
            }
        }
        
        public static string AA_SyncData_PreInInventoryDelete {
            get {
                return ResourceManager.GetString("AA_SyncData_PreInInventoryDelete", resourceCulture);
            }
        }
        
        public static string AA_SyncData_PreInInventoryUpdate {
            get {
                return ResourceManager.GetString("AA_SyncData_PreInInventoryUpdate", resourceCulture);
            }
        }
        
        public static string AA_SyncData_UnitNameNotChange {
            get {
                return ResourceManager.GetString("AA_SyncData_UnitNameNotChange", resourceCulture);
            }
        }
        
        public static string AA_SyncData_Update {
            get {
                return ResourceManager.GetString("AA_SyncData_Update", resourceCulture);
            }
        }
        
        public static string AA_SyncData_UpdateIsQualityPeriod {
            get {
                return ResourceManager.GetString("AA_SyncData_UpdateIsQualityPeriod", resourceCulture);
            }
        }
        
        public static string AA_SysFreeItemNotEnabled {
            get {
                return ResourceManager.GetString("AA_SysFreeItemNotEnabled", resourceCulture);
            }
        }
        
        public static string AA_SysFreeItemNotExist {
            get {
                return ResourceManager.GetString("AA_SysFreeItemNotExist", resourceCulture);
            }
        }
        
        public static string AA_TicketType_AmountLessThan0 {
            get {
                return ResourceManager.GetString("AA_TicketType_AmountLessThan0", resourceCulture);
            }
        }
        
        public static string AA_TicketType_AmountNull {
            get {
                return ResourceManager.GetString("AA_TicketType_AmountNull", resourceCulture);
            }
        }

        public static string AA_TicketType_CurrencyFaceValueNonunique {
            get {
                return ResourceManager.GetString("AA_TicketType_CurrencyFaceValueNonunique", resourceCulture);
            }
        }
        
        public static string AA_TicketType_CurrencyNull {
            get {
                return ResourceManager.GetString("AA_TicketType_CurrencyNull", resourceCulture);
            }
        }
        
        public static string AA_TicketType_FaceValueNonunique {
            get {
                return ResourceManager.GetString("AA_TicketType_FaceValueNonunique", resourceCulture);
            }
        }
        
        public static string AA_TicketType_FaceValueNull {
            get {
                return ResourceManager.GetString("AA_TicketType_FaceValueNull", resourceCulture);
            }
        }
        
        public static string AA_TicketType_RefUpdate {
            get {
                return ResourceManager.GetString("AA_TicketType_RefUpdate", resourceCulture);
            }
        }
        
        public static string AA_TotalCopyBOM_Title {
            get {
                return ResourceManager.GetString("AA_TotalCopyBOM_Title", resourceCulture);
            }
        }
        
        public static string AA_Truck_AA103401 {
            get {
                return ResourceManager.GetString("AA_Truck_AA103401", resourceCulture);
            }
        }
        
        public static string AA_Truck_AA103402 {
            get {
                return ResourceManager.GetString("AA_Truck_AA103402", resourceCulture);
            }
        }
        
        public static string AA_Truck_AA103403 {
            get {
                return ResourceManager.GetString("AA_Truck_AA103403", resourceCulture);
            }
        }
        
        public static string AA_Truck_AA103404 {
            get {
                return ResourceManager.GetString("AA_Truck_AA103404", resourceCulture);
            }
        }
        
        public static string AA_Truck_AA103405 {
            get {
                return ResourceManager.GetString("AA_Truck_AA103405", resourceCulture);
            }
        }
        
        public static string AA_Truck_AA103406 {
            get {
                return ResourceManager.GetString("AA_Truck_AA103406", resourceCulture);
            }
        }
        
        public static string AA_Truck_ADD {
            get {
                return ResourceManager.GetString("AA_Truck_ADD", resourceCulture);
            }
        }
        
        public static string AA_Truck_Delete {
            get {
                return ResourceManager.GetString("AA_Truck_Delete", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM50011 {
            get {
                return ResourceManager.GetString("AA_Truck_LM50011", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500110 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500110", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500111 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500111", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500112 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500112", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500113 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500113", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500114 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500114", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500115 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500115", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500116 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500116", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500117 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500117", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500118 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500118", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500119 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500119", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500120 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500120", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500121 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500121", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500122 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500122", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500123 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500123", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500125 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500125", resourceCulture);
            }
        }
        
        public static string AA_Truck_LM500126 {
            get {
                return ResourceManager.GetString("AA_Truck_LM500126", resourceCulture);
            }
        }
        
        public static string AA_Truck_Update {
            get {
                return ResourceManager.GetString("AA_Truck_Update", resourceCulture);
            }
        }
        
        public static string AA_UnAudited {
            get {
                return ResourceManager.GetString("AA_UnAudited", resourceCulture);
            }
        }
        
        public static string AA_UnAuditedCannotDelete {
            get {
                return ResourceManager.GetString("AA_UnAuditedCannotDelete", resourceCulture);
            }
        }
        
        public static string AA_UnAuditedCombinePartner {
            get {
                return ResourceManager.GetString("AA_UnAuditedCombinePartner", resourceCulture);
            }
        }
        
        public static string AA_UnImportedRowsTip {
            get {
                return ResourceManager.GetString("AA_UnImportedRowsTip", resourceCulture);
            }
        }
        
        public static string AA_Unit_NameNotNULL {
            get {
                return ResourceManager.GetString("AA_Unit_NameNotNULL", resourceCulture);
            }
        }
        
        public static string AA_Unit_None {
            get {
                return ResourceManager.GetString("AA_Unit_None", resourceCulture);
            }
        }
        
        public static string AA_Unit1NotBelongToGroup {
            get {
                return ResourceManager.GetString("AA_Unit1NotBelongToGroup", resourceCulture);
            }
        }
        
        public static string AA_Unit2NotBelongToGroup {
            get {
                return ResourceManager.GetString("AA_Unit2NotBelongToGroup", resourceCulture);
            }
        }
        
        public static string AA_Unit3NotBelongToGroup {
            get {
                return ResourceManager.GetString("AA_Unit3NotBelongToGroup", resourceCulture);
            }
        }
        
        public static string AA_Unit4NotBelongToGroup {
            get {
                return ResourceManager.GetString("AA_Unit4NotBelongToGroup", resourceCulture);
            }
        }
        
        public static string AA_UnitEdit_000 {
            get {
                return ResourceManager.GetString("AA_UnitEdit_000", resourceCulture);
            }
        }
        
        public static string AA_UnitGroup_IsUsed {
            get {
                return ResourceManager.GetString("AA_UnitGroup_IsUsed", resourceCulture);
            }
        }
        
        public static string AA_UnitGroupEdit_000 {
            get {
                return ResourceManager.GetString("AA_UnitGroupEdit_000", resourceCulture);
            }
        }
        
        public static string AA_UnitGroupError {
            get {
                return ResourceManager.GetString("AA_UnitGroupError", resourceCulture);
            }
        }
        
        public static string AA_UnitGroupUnique {
            get {
                return ResourceManager.GetString("AA_UnitGroupUnique", resourceCulture);
            }
        }
        
        public static string AA_UnqualifiedReasonEdit_000 {
            get {
                return ResourceManager.GetString("AA_UnqualifiedReasonEdit_000", resourceCulture);
            }
        }
        
        public static string AA_Used_NotUpdate {
            get {
                return ResourceManager.GetString("AA_Used_NotUpdate", resourceCulture);
            }
        }
        
        public static string AA_UsedByPosDeleteTips {
            get {
                return ResourceManager.GetString("AA_UsedByPosDeleteTips", resourceCulture);
            }
        }
        
        public static string AA_UsedByPosUnAuditTips {
            get {
                return ResourceManager.GetString("AA_UsedByPosUnAuditTips", resourceCulture);
            }
        }
        
        public static string AA_UsedByPosUpdateAttributeTips {
            get {
                return ResourceManager.GetString("AA_UsedByPosUpdateAttributeTips", resourceCulture);
            }
        }
        
        public static string AA_UsedByPosUpdateTips {
            get {
                return ResourceManager.GetString("AA_UsedByPosUpdateTips", resourceCulture);
            }
        }
        
        public static string AA_UVExistDepartmentInventoryPrice {
            get {
                return ResourceManager.GetString("AA_UVExistDepartmentInventoryPrice", resourceCulture);
            }
        }
        
        public static string AA_UVExistInventoryCountLevel {
            get {
                return ResourceManager.GetString("AA_UVExistInventoryCountLevel", resourceCulture);
            }
        }
        
        public static string AA_UVExistInventoryMutiCode {
            get {
                return ResourceManager.GetString("AA_UVExistInventoryMutiCode", resourceCulture);
            }
        }
        
        public static string AA_UVExistInventoryYD {
            get {
                return ResourceManager.GetString("AA_UVExistInventoryYD", resourceCulture);
            }
        }
        
        public static string AA_UVExistVendorInventoryPrice {
            get {
                return ResourceManager.GetString("AA_UVExistVendorInventoryPrice", resourceCulture);
            }
        }
        
        public static string AA_UVPartnerNoEqualSettle {
            get {
                return ResourceManager.GetString("AA_UVPartnerNoEqualSettle", resourceCulture);
            }
        }
        
        public static string AA_VendorInventoryPrice_Add {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrice_Add", resourceCulture);
            }
        }
        
        public static string AA_VendorInventoryPrice_BatchUpdate {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrice_BatchUpdate", resourceCulture);
            }
        }
        
        public static string AA_VendorInventoryPrice_Delete {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrice_Delete", resourceCulture);
            }
        }

        public static string AA_VendorInventoryPrice_PriceError1 {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrice_PriceError1", resourceCulture);
            }
        }

        public static string AA_VendorInventoryPrice_TemplateTip {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrice_TemplateTip", resourceCulture);
            }
        }
        
        public static string AA_VendorInventoryPrice_Update {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrice_Update", resourceCulture);
            }
        }
        
        public static string AA_VendorInventoryPrices_000 {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrices_000", resourceCulture);
            }
        }
        
        public static string AA_VendorInventoryPrices_001 {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrices_001", resourceCulture);
            }
        }
        
        public static string AA_VendorInventoryPrices_002 {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrices_002", resourceCulture);
            }
        }

        public static string AA_VendorInventoryPrices_003 {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPrices_003", resourceCulture);
            }
        }
    }
}
