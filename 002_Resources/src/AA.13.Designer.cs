namespace Resources {
    public partial class AA {

        public static string ClientTip_SettleStyleList_004 {
            get {
                return ResourceManager.GetString("ClientTip_SettleStyleList_004", resourceCulture);
            }
        }
        
        public static string ClientTip_SettleStyleList_007 {
            get {
                return ResourceManager.GetString("ClientTip_SettleStyleList_007", resourceCulture);
            }
        }
        
        public static string ClientTip_SettleStyleList_008 {
            get {
                return ResourceManager.GetString("ClientTip_SettleStyleList_008", resourceCulture);
            }
        }
        
        public static string ClientTip_TicketType_001 {
            get {
                return ResourceManager.GetString("ClientTip_TicketType_001", resourceCulture);
            }
        }
        
        public static string ClientTip_TicketType_002 {
            get {
                return ResourceManager.GetString("ClientTip_TicketType_002", resourceCulture);
            }
        }
        
        public static string ClientTip_TicketType_003 {
            get {
                return ResourceManager.GetString("ClientTip_TicketType_003", resourceCulture);
            }
        }
        
        public static string ClientTip_TicketType_004 {
            get {
                return ResourceManager.GetString("ClientTip_TicketType_004", resourceCulture);
            }
        }
        
        public static string ClientTip_TicketType_005 {
            get {
                return ResourceManager.GetString("ClientTip_TicketType_005", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_UnitEdit_001", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitGroupEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_UnitGroupEdit_001", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitGroupEdit_002 {
            get {
                return ResourceManager.GetString("ClientTip_UnitGroupEdit_002", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitGroupEdit_003 {
            get {
                return ResourceManager.GetString("ClientTip_UnitGroupEdit_003", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitGroupEdit_004 {
            get {
                return ResourceManager.GetString("ClientTip_UnitGroupEdit_004", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_001 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_001", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_002 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_002", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_003 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_003", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_004 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_004", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_005 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_005", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_006 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_006", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_007 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_007", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_008 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_008", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_009 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_009", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_010 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_010", resourceCulture);
            }
        }
        
        public static string ClientTip_UnitList_011 {
            get {
                return ResourceManager.GetString("ClientTip_UnitList_011", resourceCulture);
            }
        }
        
        public static string ClientTip_UnqualifiedReasonList_001 {
            get {
                return ResourceManager.GetString("ClientTip_UnqualifiedReasonList_001", resourceCulture);
            }
        }
        
        public static string ClientTip_UnqualifiedReasonList_002 {
            get {
                return ResourceManager.GetString("ClientTip_UnqualifiedReasonList_002", resourceCulture);
            }
        }
        
        public static string ClientTip_UnqualifiedReasonList_003 {
            get {
                return ResourceManager.GetString("ClientTip_UnqualifiedReasonList_003", resourceCulture);
            }
        }
        
        public static string ClientTip_UnqualifiedReasonList_004 {
            get {
                return ResourceManager.GetString("ClientTip_UnqualifiedReasonList_004", resourceCulture);
            }
        }
        
        public static string ClientTip_UnqualifiedReasonList_005 {
            get {
                return ResourceManager.GetString("ClientTip_UnqualifiedReasonList_005", resourceCulture);
            }
        }
        
        public static string ClientTip_UnqualifiedReasonList_006 {
            get {
                return ResourceManager.GetString("ClientTip_UnqualifiedReasonList_006", resourceCulture);
            }
        }
        
        public static string ClientTip_UnqualifiedReasonList_007 {
            get {
                return ResourceManager.GetString("ClientTip_UnqualifiedReasonList_007", resourceCulture);
            }
        }
        
        public static string ClientTip_VendorInventoryPrices_001 {
            get {
                return ResourceManager.GetString("ClientTip_VendorInventoryPrices_001", resourceCulture);
            }
        }
        
        public static string ClientTip_VendorInventoryPrices_002 {
            get {
                return ResourceManager.GetString("ClientTip_VendorInventoryPrices_002", resourceCulture);
            }
        }
        
        public static string ClientTip_VendorInventoryPrices_003 {
            get {
                return ResourceManager.GetString("ClientTip_VendorInventoryPrices_003", resourceCulture);
            }
        }
        
        public static string ClientTip_VendorInventoryPrices_004 {
            get {
                return ResourceManager.GetString("ClientTip_VendorInventoryPrices_004", resourceCulture);
            }
        }
        
        public static string ClientTip_VendorInventoryPrices_005 {
            get {
                return ResourceManager.GetString("ClientTip_VendorInventoryPrices_005", resourceCulture);
            }
        }
        
        public static string ClientTip_VendorInventoryPricesUpdate_001 {
            get {
                return ResourceManager.GetString("ClientTip_VendorInventoryPricesUpdate_001", resourceCulture);
            }
        }
        
        public static string ClientTip_VendorInventoryPricesUpdate_002 {
            get {
                return ResourceManager.GetString("ClientTip_VendorInventoryPricesUpdate_002", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseEdit_001", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseEdit_002 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseEdit_002", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseEdit_003 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseEdit_003", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseEdit_004 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseEdit_004", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseEdit_005 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseEdit_005", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseEdit_006 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseEdit_006", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseEdit_007 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseEdit_007", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseEdit_008 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseEdit_008", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseList_001 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseList_001", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseList_002 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseList_002", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseList_003 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseList_003", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseList_004 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseList_004", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseList_005 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseList_005", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseList_006 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseList_006", resourceCulture);
            }
        }
        
        public static string ClientTip_WarehouseList_007 {
            get {
                return ResourceManager.GetString("ClientTip_WarehouseList_007", resourceCulture);
            }
        }
        
        public static string ClientTip_WorkCenterClassList_008 {
            get {
                return ResourceManager.GetString("ClientTip_WorkCenterClassList_008", resourceCulture);
            }
        }
        
        public static string CustomerDiscountPrice_DiscountBasePriceNull {
            get {
                return ResourceManager.GetString("CustomerDiscountPrice_DiscountBasePriceNull", resourceCulture);
            }
        }
        
        public static string DirectionTitle {
            get {
                return ResourceManager.GetString("DirectionTitle", resourceCulture);
            }
        }
        
        public static string Esn_AccountNotBindEsn {
            get {
                return ResourceManager.GetString("Esn_AccountNotBindEsn", resourceCulture);
            }
        }
        
        public static string Esn_Email {
            get {
                return ResourceManager.GetString("Esn_Email", resourceCulture);
            }
        }
        
        public static string Esn_ErrorMessage {
            get {
                return ResourceManager.GetString("Esn_ErrorMessage", resourceCulture);
            }
        }
        
        public static string Esn_InventoryToEsn_DataEmpty {
            get {
                return ResourceManager.GetString("Esn_InventoryToEsn_DataEmpty", resourceCulture);
            }
        }
        
        public static string Esn_InventoryToEsn_Title {
            get {
                return ResourceManager.GetString("Esn_InventoryToEsn_Title", resourceCulture);
            }
        }
        
        public static string Esn_NoEmail {
            get {
                return ResourceManager.GetString("Esn_NoEmail", resourceCulture);
            }
        }
        
        public static string Esn_Partner {
            get {
                return ResourceManager.GetString("Esn_Partner", resourceCulture);
            }
        }
        
        public static string Esn_PartnerToEsn_Title {
            get {
                return ResourceManager.GetString("Esn_PartnerToEsn_Title", resourceCulture);
            }
        }
        
        public static string Esn_Person {
            get {
                return ResourceManager.GetString("Esn_Person", resourceCulture);
            }
        }
        
        public static string Esn_PersonAdd {
            get {
                return ResourceManager.GetString("Esn_PersonAdd", resourceCulture);
            }
        }
        
        public static string Esn_PersonDel {
            get {
                return ResourceManager.GetString("Esn_PersonDel", resourceCulture);
            }
        }
        
        public static string Esn_PersonEdit {
            get {
                return ResourceManager.GetString("Esn_PersonEdit", resourceCulture);
            }
        }
        
        public static string Esn_PersonToEsn_Title {
            get {
                return ResourceManager.GetString("Esn_PersonToEsn_Title", resourceCulture);
            }
        }
        
        public static string Esn_PushSuccess {
            get {
                return ResourceManager.GetString("Esn_PushSuccess", resourceCulture);
            }
        }
        
        public static string Esn_SelectRange {
            get {
                return ResourceManager.GetString("Esn_SelectRange", resourceCulture);
            }
        }
        
        public static string InitInventoryBarCodeFreeItem {
            get {
                return ResourceManager.GetString("InitInventoryBarCodeFreeItem", resourceCulture);
            }
        }
        
        public static string InventoryBatchUpdateError01 {
            get {
                return ResourceManager.GetString("InventoryBatchUpdateError01", resourceCulture);
            }
        }
        
        public static string InventoryBatchUpdateError02 {
            get {
                return ResourceManager.GetString("InventoryBatchUpdateError02", resourceCulture);
            }
        }
        
        public static string NetShop_FreeItem001 {
            get {
                return ResourceManager.GetString("NetShop_FreeItem001", resourceCulture);
            }
        }
        
        public static string NetShop_FreeItem002 {
            get {
                return ResourceManager.GetString("NetShop_FreeItem002", resourceCulture);
            }
        }
        
        public static string NetShop_InvBarCode001 {
            get {
                return ResourceManager.GetString("NetShop_InvBarCode001", resourceCulture);
            }
        }
        
        public static string PartnerBatchUpdateError01 {
            get {
                return ResourceManager.GetString("PartnerBatchUpdateError01", resourceCulture);
            }
        }
        
        public static string PartnerBatchUpdateError02 {
            get {
                return ResourceManager.GetString("PartnerBatchUpdateError02", resourceCulture);
            }
        }
        
        public static string PartnerBatchUpdateError03 {
            get {
                return ResourceManager.GetString("PartnerBatchUpdateError03", resourceCulture);
            }
        }
        
        public static string PartnerBatchUpdateError04 {
            get {
                return ResourceManager.GetString("PartnerBatchUpdateError04", resourceCulture);
            }
        }
        
        public static string PartnerBatchUpdateTipOnline {
            get {
                return ResourceManager.GetString("PartnerBatchUpdateTipOnline", resourceCulture);
            }
        }
        
        public static string PartnerBatchUpdateTipOnline2 {
            get {
                return ResourceManager.GetString("PartnerBatchUpdateTipOnline2", resourceCulture);
            }
        }
        
        public static string PartnerCombine_CanNotNull {
            get {
                return ResourceManager.GetString("PartnerCombine_CanNotNull", resourceCulture);
            }
        }
        
        public static string PartnerCombine_Failure {
            get {
                return ResourceManager.GetString("PartnerCombine_Failure", resourceCulture);
            }
        }
        
        public static string PartnerCombine_MarketingDiff {
            get {
                return ResourceManager.GetString("PartnerCombine_MarketingDiff", resourceCulture);
            }
        }
        
        public static string PartnerCombine_Success {
            get {
                return ResourceManager.GetString("PartnerCombine_Success", resourceCulture);
            }
        }
        
        public static string PartnerCombine_UnAudited {
            get {
                return ResourceManager.GetString("PartnerCombine_UnAudited", resourceCulture);
            }
        }
        
        public static string PartnerCombine_VendorCusOnly {
            get {
                return ResourceManager.GetString("PartnerCombine_VendorCusOnly", resourceCulture);
            }
        }
        
        public static string PartnerCombine_VendorToCus {
            get {
                return ResourceManager.GetString("PartnerCombine_VendorToCus", resourceCulture);
            }
        }
        
        public static string ReplacePartnerError1 {
            get {
                return ResourceManager.GetString("ReplacePartnerError1", resourceCulture);
            }
        }
        
        public static string ReplacePartnerError2 {
            get {
                return ResourceManager.GetString("ReplacePartnerError2", resourceCulture);
            }
        }
        
        public static string ReplacePartnerError3 {
            get {
                return ResourceManager.GetString("ReplacePartnerError3", resourceCulture);
            }
        }
        
        public static string ReplacePartnerError4 {
            get {
                return ResourceManager.GetString("ReplacePartnerError4", resourceCulture);
            }
        }
        
        public static string ReplacePartnerError5 {
            get {
                return ResourceManager.GetString("ReplacePartnerError5", resourceCulture);
            }
        }
        
        public static string ReplacePartnerError6 {
            get {
                return ResourceManager.GetString("ReplacePartnerError6", resourceCulture);
            }
        }
        
        public static string ReplacePartnerOK {
            get {
                return ResourceManager.GetString("ReplacePartnerOK", resourceCulture);
            }
        }
        
        public static string SessionError01 {
            get {
                return ResourceManager.GetString("SessionError01", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string TotalCopyBOMError01 {
            get {
                return ResourceManager.GetString("TotalCopyBOMError01", resourceCulture);
            }
        }
        
        public static string TotalCopyBomOK {
            get {
                return ResourceManager.GetString("TotalCopyBomOK", resourceCulture);
            }
        }
        
        public static string TotalCopyBOMVersionDiff {
            get {
                return ResourceManager.GetString("TotalCopyBOMVersionDiff", resourceCulture);
            }
        }
        
        public static string UA_OutOfMaxLength {
            get {
                return ResourceManager.GetString("UA_OutOfMaxLength", resourceCulture);
            }
        }
        
        public static string UnitGroupOnline {
            get {
                return ResourceManager.GetString("UnitGroupOnline", resourceCulture);
            }
        }
        
        public static string WarehouseTipOnline {
            get {
                return ResourceManager.GetString("WarehouseTipOnline", resourceCulture);
            }
        }
    }
}
