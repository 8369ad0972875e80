namespace Resources {
    
    
    public partial class AA {
        
        public static string AA_PmarkteandMarketUnique {
            get {
                return ResourceManager.GetString("AA_PmarkteandMarketUnique", resourceCulture);
            }
        }
        public static string AA_Price_AllUnit {
            get {
                return ResourceManager.GetString("AA_Price_AllUnit", resourceCulture);
            }
        }
        public static string AA_Price_BtnCancel {
            get {
                return ResourceManager.GetString("AA_Price_BtnCancel", resourceCulture);
            }
        }
        public static string AA_Price_BtnOK {
            get {
                return ResourceManager.GetString("AA_Price_BtnOK", resourceCulture);
            }
        }
        public static string AA_Price_BuyUnit {
            get {
                return ResourceManager.GetString("AA_Price_BuyUnit", resourceCulture);
            }
        }
        public static string AA_Price_Class {
            get {
                return ResourceManager.GetString("AA_Price_Class", resourceCulture);
            }
        }
        public static string AA_Price_Customer {
            get {
                return ResourceManager.GetString("AA_Price_Customer", resourceCulture);
            }
        }
        public static string AA_Price_Department {
            get {
                return ResourceManager.GetString("AA_Price_Department", resourceCulture);
            }
        }
        public static string AA_Price_GenerateDetailPrice {
            get {
                return ResourceManager.GetString("AA_Price_GenerateDetailPrice", resourceCulture);
            }
        }
        public static string AA_Price_GetData {
            get {
                return ResourceManager.GetString("AA_Price_GetData", resourceCulture);
            }
        }
        public static string AA_Price_Inventory {
            get {
                return ResourceManager.GetString("AA_Price_Inventory", resourceCulture);
            }
        }
        public static string AA_Price_InventoryClass {
            get {
                return ResourceManager.GetString("AA_Price_InventoryClass", resourceCulture);
            }
        }
        public static string AA_Price_InventoryCountLevelPrice {
            get {
                return ResourceManager.GetString("AA_Price_InventoryCountLevelPrice", resourceCulture);
            }
        }
        public static string AA_Price_InventoryDisabled {
            get {
                return ResourceManager.GetString("AA_Price_InventoryDisabled", resourceCulture);
            }
        }
        public static string AA_Price_InventoryInfo {
            get {
                return ResourceManager.GetString("AA_Price_InventoryInfo", resourceCulture);
            }
        }
        public static string AA_Price_InventoryMutiCode {
            get {
                return ResourceManager.GetString("AA_Price_InventoryMutiCode", resourceCulture);
            }
        }
        public static string AA_Price_InventoryMutiCodeClass {
            get {
                return ResourceManager.GetString("AA_Price_InventoryMutiCodeClass", resourceCulture);
            }
        }
        public static string AA_Price_InventoryMutiCodeType {
            get {
                return ResourceManager.GetString("AA_Price_InventoryMutiCodeType", resourceCulture);
            }
        }
        public static string AA_Price_ManufactureUnit {
            get {
                return ResourceManager.GetString("AA_Price_ManufactureUnit", resourceCulture);
            }
        }
        public static string AA_Price_OutSourced {
            get {
                return ResourceManager.GetString("AA_Price_OutSourced", resourceCulture);
            }
        }
        public static string AA_Price_PartnerClassPrice {
            get {
                return ResourceManager.GetString("AA_Price_PartnerClassPrice", resourceCulture);
            }
        }
        public static string AA_Price_PurchseUnit {
            get {
                return ResourceManager.GetString("AA_Price_PurchseUnit", resourceCulture);
            }
        }
        public static string AA_Price_RetailUnit {
            get {
                return ResourceManager.GetString("AA_Price_RetailUnit", resourceCulture);
            }
        }
        public static string AA_Price_SaleUnit {
            get {
                return ResourceManager.GetString("AA_Price_SaleUnit", resourceCulture);
            }
        }
        public static string AA_Price_StockUnit {
            get {
                return ResourceManager.GetString("AA_Price_StockUnit", resourceCulture);
            }
        }
        public static string AA_Price_UnitInfo {
            get {
                return ResourceManager.GetString("AA_Price_UnitInfo", resourceCulture);
            }
        }
        public static string AA_Price_Vendor {
            get {
                return ResourceManager.GetString("AA_Price_Vendor", resourceCulture);
            }
        }
        public static string AA_PriceDetail_AgreementDiscount {
            get {
                return ResourceManager.GetString("AA_PriceDetail_AgreementDiscount", resourceCulture);
            }
        }
        public static string AA_PriceDetail_AgreementDiscountNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_AgreementDiscountNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_AgreementPriceNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_AgreementPriceNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_AgreementPriceNullCheck {
            get {
                return ResourceManager.GetString("AA_PriceDetail_AgreementPriceNullCheck", resourceCulture);
            }
        }
        public static string AA_PriceDetail_DateError {
            get {
                return ResourceManager.GetString("AA_PriceDetail_DateError", resourceCulture);
            }
        }
        public static string AA_PriceDetail_DateError2 {
            get {
                return ResourceManager.GetString("AA_PriceDetail_DateError2", resourceCulture);
            }
        }
        public static string AA_PriceDetail_EffectiveDateError {
            get {
                return ResourceManager.GetString("AA_PriceDetail_EffectiveDateError", resourceCulture);
            }
        }
        public static string AA_PriceDetail_EffectiveDateError2 {
            get {
                return ResourceManager.GetString("AA_PriceDetail_EffectiveDateError2", resourceCulture);
            }
        }
        public static string AA_PriceDetail_EffectiveEndDateNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_EffectiveEndDateNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_EffectiveStartDateNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_EffectiveStartDateNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_EnableQuantityGearNotEqual {
            get {
                return ResourceManager.GetString("AA_PriceDetail_EnableQuantityGearNotEqual", resourceCulture);
            }
        }
        public static string AA_PriceDetail_PriceNotEqual {
            get {
                return ResourceManager.GetString("AA_PriceDetail_PriceNotEqual", resourceCulture);
            }
        }
        public static string AA_PriceDetail_QuantityCeilingNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_QuantityCeilingNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_QuantityError {
            get {
                return ResourceManager.GetString("AA_PriceDetail_QuantityError", resourceCulture);
            }
        }
        public static string AA_PriceDetail_QuantityError2 {
            get {
                return ResourceManager.GetString("AA_PriceDetail_QuantityError2", resourceCulture);
            }
        }
        public static string AA_PriceDetail_QuantityFloorNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_QuantityFloorNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_QuantityNotNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_QuantityNotNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_QuantityNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_QuantityNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_QuantitySameNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_QuantitySameNull", resourceCulture);
            }
        }
        public static string AA_PriceDetail_TransactionPrice {
            get {
                return ResourceManager.GetString("AA_PriceDetail_TransactionPrice", resourceCulture);
            }
        }
        public static string AA_PriceDetail_TransactionPriceNull {
            get {
                return ResourceManager.GetString("AA_PriceDetail_TransactionPriceNull", resourceCulture);
            }
        }
        public static string AA_PriceFormulaError {
            get {
                return ResourceManager.GetString("AA_PriceFormulaError", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_001 {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_001", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_002 {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_002", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_BatchUpdate_AgreementDiscount {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_BatchUpdate_AgreementDiscount", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_BatchUpdate_Tip01 {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_BatchUpdate_Tip01", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_BatchUpdate_Tip039 {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_BatchUpdate_Tip039", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_BatchUpdate_TransactionPrice {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_BatchUpdate_TransactionPrice", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_InvUnitError {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_InvUnitError", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_OutSourcedUpdate {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_OutSourcedUpdate", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_PurchaseUpdate {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_PurchaseUpdate", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_SaleUpdate {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_SaleUpdate", resourceCulture);
            }
        }
        public static string AA_PriceStrategy_UnNique {
            get {
                return ResourceManager.GetString("AA_PriceStrategy_UnNique", resourceCulture);
            }
        }
        public static string AA_PriceStrategyGetData_RecordCount {
            get {
                return ResourceManager.GetString("AA_PriceStrategyGetData_RecordCount", resourceCulture);
            }
        }
        public static string AA_PriceStrategyGetData_Tip {
            get {
                return ResourceManager.GetString("AA_PriceStrategyGetData_Tip", resourceCulture);
            }
        }
        public static string AA_PriceStrategyManagement_000 {
            get {
                return ResourceManager.GetString("AA_PriceStrategyManagement_000", resourceCulture);
            }
        }
        public static string AA_PriceStrategyManagement_001 {
            get {
                return ResourceManager.GetString("AA_PriceStrategyManagement_001", resourceCulture);
            }
        }
        public static string AA_PriceStrategyManagement_002 {
            get {
                return ResourceManager.GetString("AA_PriceStrategyManagement_002", resourceCulture);
            }
        }
        public static string AA_PriceStrategyManagement_003 {
            get {
                return ResourceManager.GetString("AA_PriceStrategyManagement_003", resourceCulture);
            }
        }
        public static string AA_PriceStrategyManagement_004 {
            get {
                return ResourceManager.GetString("AA_PriceStrategyManagement_004", resourceCulture);
            }
        }
        public static string AA_PriceStrategyManagement_005 {
            get {
                return ResourceManager.GetString("AA_PriceStrategyManagement_005", resourceCulture);
            }
        }
        public static string AA_PriceStrategyManagement_006 {
            get {
                return ResourceManager.GetString("AA_PriceStrategyManagement_006", resourceCulture);
            }
        }
        public static string AA_PriceStratgy001 {
            get {
                return ResourceManager.GetString("AA_PriceStratgy001", resourceCulture);
            }
        }
        public static string AA_Process_AA11111 {
            get {
                return ResourceManager.GetString("AA_Process_AA11111", resourceCulture);
            }
        }
        public static string AA_Process_AA111110 {
            get {
                return ResourceManager.GetString("AA_Process_AA111110", resourceCulture);
            }
        }
        public static string AA_Process_AA111111 {
            get {
                return ResourceManager.GetString("AA_Process_AA111111", resourceCulture);
            }
        }
        public static string AA_Process_AA111112 {
            get {
                return ResourceManager.GetString("AA_Process_AA111112", resourceCulture);
            }
        }
        public static string AA_Process_AA111114 {
            get {
                return ResourceManager.GetString("AA_Process_AA111114", resourceCulture);
            }
        }
        public static string AA_Process_AA111115 {
            get {
                return ResourceManager.GetString("AA_Process_AA111115", resourceCulture);
            }
        }
        public static string AA_Process_AA111116 {
            get {
                return ResourceManager.GetString("AA_Process_AA111116", resourceCulture);
            }
        }
        public static string AA_Process_AA111117 {
            get {
                return ResourceManager.GetString("AA_Process_AA111117", resourceCulture);
            }
        }
        public static string AA_Process_AA111118 {
            get {
                return ResourceManager.GetString("AA_Process_AA111118", resourceCulture);
            }
        }
        public static string AA_Process_AA111119 {
            get {
                return ResourceManager.GetString("AA_Process_AA111119", resourceCulture);
            }
        }
        public static string AA_Process_AA11112 {
            get {
                return ResourceManager.GetString("AA_Process_AA11112", resourceCulture);
            }
        }
        public static string AA_Process_AA111120 {
            get {
                return ResourceManager.GetString("AA_Process_AA111120", resourceCulture);
            }
        }
        public static string AA_Process_AA111121 {
            get {
                return ResourceManager.GetString("AA_Process_AA111121", resourceCulture);
            }
        }
        public static string AA_Process_AA111122 {
            get {
                return ResourceManager.GetString("AA_Process_AA111122", resourceCulture);
            }
        }
        public static string AA_Process_AA111123 {
            get {
                return ResourceManager.GetString("AA_Process_AA111123", resourceCulture);
            }
        }
        public static string AA_Process_AA111124 {
            get {
                return ResourceManager.GetString("AA_Process_AA111124", resourceCulture);
            }
        }
        public static string AA_Process_AA111125 {
            get {
                return ResourceManager.GetString("AA_Process_AA111125", resourceCulture);
            }
        }
        public static string AA_Process_AA111126 {
            get {
                return ResourceManager.GetString("AA_Process_AA111126", resourceCulture);
            }
        }
        public static string AA_Process_AA111127 {
            get {
                return ResourceManager.GetString("AA_Process_AA111127", resourceCulture);
            }
        }
        public static string AA_Process_AA111128 {
            get {
                return ResourceManager.GetString("AA_Process_AA111128", resourceCulture);
            }
        }
        public static string AA_Process_AA111129 {
            get {
                return ResourceManager.GetString("AA_Process_AA111129", resourceCulture);
            }
        }
        public static string AA_Process_AA11113 {
            get {
                return ResourceManager.GetString("AA_Process_AA11113", resourceCulture);
            }
        }
        public static string AA_Process_AA111130 {
            get {
                return ResourceManager.GetString("AA_Process_AA111130", resourceCulture);
            }
        }
        public static string AA_Process_AA111131 {
            get {
                return ResourceManager.GetString("AA_Process_AA111131", resourceCulture);
            }
        }
        public static string AA_Process_AA111132 {
            get {
                return ResourceManager.GetString("AA_Process_AA111132", resourceCulture);
            }
        }
        public static string AA_Process_AA111133 {
            get {
                return ResourceManager.GetString("AA_Process_AA111133", resourceCulture);
            }
        }
        public static string AA_Process_AA111134 {
            get {
                return ResourceManager.GetString("AA_Process_AA111134", resourceCulture);
            }
        }
        public static string AA_Process_AA111135 {
            get {
                return ResourceManager.GetString("AA_Process_AA111135", resourceCulture);
            }
        }
        public static string AA_Process_AA111136 {
            get {
                return ResourceManager.GetString("AA_Process_AA111136", resourceCulture);
            }
        }
        public static string AA_Process_AA111137 {
            get {
                return ResourceManager.GetString("AA_Process_AA111137", resourceCulture);
            }
        }
        public static string AA_Process_AA111138 {
            get {
                return ResourceManager.GetString("AA_Process_AA111138", resourceCulture);
            }
        }
        public static string AA_Process_AA111139 {
            get {
                return ResourceManager.GetString("AA_Process_AA111139", resourceCulture);
            }
        }
        public static string AA_Process_AA11114 {
            get {
                return ResourceManager.GetString("AA_Process_AA11114", resourceCulture);
            }
        }
        public static string AA_Process_AA111140 {
            get {
                return ResourceManager.GetString("AA_Process_AA111140", resourceCulture);
            }
        }
        public static string AA_Process_AA111141 {
            get {
                return ResourceManager.GetString("AA_Process_AA111141", resourceCulture);
            }
        }
        public static string AA_Process_AA111142 {
            get {
                return ResourceManager.GetString("AA_Process_AA111142", resourceCulture);
            }
        }
        public static string AA_Process_AA111143 {
            get {
                return ResourceManager.GetString("AA_Process_AA111143", resourceCulture);
            }
        }
        public static string AA_Process_AA111144 {
            get {
                return ResourceManager.GetString("AA_Process_AA111144", resourceCulture);
            }
        }
        public static string AA_Process_AA111145 {
            get {
                return ResourceManager.GetString("AA_Process_AA111145", resourceCulture);
            }
        }
        public static string AA_Process_AA11115 {
            get {
                return ResourceManager.GetString("AA_Process_AA11115", resourceCulture);
            }
        }
        public static string AA_Process_AA11116 {
            get {
                return ResourceManager.GetString("AA_Process_AA11116", resourceCulture);
            }
        }
        public static string AA_Process_AA11117 {
            get {
                return ResourceManager.GetString("AA_Process_AA11117", resourceCulture);
            }
        }
        public static string AA_Process_AA11118 {
            get {
                return ResourceManager.GetString("AA_Process_AA11118", resourceCulture);
            }
        }
        public static string AA_Process_AA11119 {
            get {
                return ResourceManager.GetString("AA_Process_AA11119", resourceCulture);
            }
        }
        public static string AA_Process_ADD {
            get {
                return ResourceManager.GetString("AA_Process_ADD", resourceCulture);
            }
        }
        public static string AA_Process_Delete {
            get {
                return ResourceManager.GetString("AA_Process_Delete", resourceCulture);
            }
        }
        public static string AA_Process_EndProcessCannotNeedTransfer {
            get {
                return ResourceManager.GetString("AA_Process_EndProcessCannotNeedTransfer", resourceCulture);
            }
        }
        public static string AA_Process_NeedTransferCannotAuoTransfer {
            get {
                return ResourceManager.GetString("AA_Process_NeedTransferCannotAuoTransfer", resourceCulture);
            }
        }
        public static string AA_Process_ProcessInspectionCannotAuoTransfer {
            get {
                return ResourceManager.GetString("AA_Process_ProcessInspectionCannotAuoTransfer", resourceCulture);
            }
        }
        public static string AA_Process_StandardWorkingHours {
            get {
                return ResourceManager.GetString("AA_Process_StandardWorkingHours", resourceCulture);
            }
        }
        public static string AA_Process_TimesheetUnit {
            get {
                return ResourceManager.GetString("AA_Process_TimesheetUnit", resourceCulture);
            }
        }
        public static string AA_Process_Update {
            get {
                return ResourceManager.GetString("AA_Process_Update", resourceCulture);
            }
        }
        public static string AA_ProcessBatchUpdate_Title {
            get {
                return ResourceManager.GetString("AA_ProcessBatchUpdate_Title", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA11101 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA11101", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111010 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111010", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111011 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111011", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111012 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111012", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111014 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111014", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111015 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111015", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111016 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111016", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111017 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111017", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111018 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111018", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111019 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111019", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA11102 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA11102", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111020 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111020", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111021 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111021", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111022 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111022", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111023 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111023", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111024 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111024", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111025 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111025", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111026 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111026", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA111027 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA111027", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA11103 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA11103", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA11104 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA11104", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA11105 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA11105", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA11106 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA11106", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA11107 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA11107", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_AA11108 {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_AA11108", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_ADD {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_ADD", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_Delete {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_Delete", resourceCulture);
            }
        }
        public static string AA_ProcessTeam_Update {
            get {
                return ResourceManager.GetString("AA_ProcessTeam_Update", resourceCulture);
            }
        }
        public static string AA_ProductionInspection {
            get {
                return ResourceManager.GetString("AA_ProductionInspection", resourceCulture);
            }
        }
        public static string AA_ProductionInspectionMethod {
            get {
                return ResourceManager.GetString("AA_ProductionInspectionMethod", resourceCulture);
            }
        }
        public static string AA_ProductProcess_CodeCanNotBeNull {
            get {
                return ResourceManager.GetString("AA_ProductProcess_CodeCanNotBeNull", resourceCulture);
            }
        }
        public static string AA_ProductProcess_CodeUnique {
            get {
                return ResourceManager.GetString("AA_ProductProcess_CodeUnique", resourceCulture);
            }
        }
        public static string AA_ProductProcess_DisabledCanNotDelete {
            get {
                return ResourceManager.GetString("AA_ProductProcess_DisabledCanNotDelete", resourceCulture);
            }
        }
        public static string AA_ProductProcess_NameCanNotBeNull {
            get {
                return ResourceManager.GetString("AA_ProductProcess_NameCanNotBeNull", resourceCulture);
            }
        }
        public static string AA_ProductProcess_RefCanNotDelete {
            get {
                return ResourceManager.GetString("AA_ProductProcess_RefCanNotDelete", resourceCulture);
            }
        }
        public static string AA_ProductProcess_WorkShopCanNotBeNull {
            get {
                return ResourceManager.GetString("AA_ProductProcess_WorkShopCanNotBeNull", resourceCulture);
            }
        }
        public static string AA_Project_ByAccountUse {
            get {
                return ResourceManager.GetString("AA_Project_ByAccountUse", resourceCulture);
            }
        }
        public static string AA_Project_CanNotAdd {
            get {
                return ResourceManager.GetString("AA_Project_CanNotAdd", resourceCulture);
            }
        }
        public static string AA_Project_CanNotDelete {
            get {
                return ResourceManager.GetString("AA_Project_CanNotDelete", resourceCulture);
            }
        }
        public static string AA_Project_CannotDeleteMessage {
            get {
                return ResourceManager.GetString("AA_Project_CannotDeleteMessage", resourceCulture);
            }
        }
        public static string AA_Project_CanNotEditClass {
            get {
                return ResourceManager.GetString("AA_Project_CanNotEditClass", resourceCulture);
            }
        }
        public static string AA_Project_CodeNotNull {
            get {
                return ResourceManager.GetString("AA_Project_CodeNotNull", resourceCulture);
            }
        }
        public static string AA_Project_Create {
            get {
                return ResourceManager.GetString("AA_Project_Create", resourceCulture);
            }
        }
        public static string AA_Project_Delete {
            get {
                return ResourceManager.GetString("AA_Project_Delete", resourceCulture);
            }
        }
        public static string AA_Project_NameNotNull {
            get {
                return ResourceManager.GetString("AA_Project_NameNotNull", resourceCulture);
            }
        }
        public static string AA_Project_OnEndProjectClassCanBeUsed {
            get {
                return ResourceManager.GetString("AA_Project_OnEndProjectClassCanBeUsed", resourceCulture);
            }
        }
        public static string AA_Project_UniqueCode {
            get {
                return ResourceManager.GetString("AA_Project_UniqueCode", resourceCulture);
            }
        }
        public static string AA_Project_UniqueName {
            get {
                return ResourceManager.GetString("AA_Project_UniqueName", resourceCulture);
            }
        }
        public static string AA_Project_Update {
            get {
                return ResourceManager.GetString("AA_Project_Update", resourceCulture);
            }
        }
        public static string AA_ProjectClass_AutoGenProJect {
            get {
                return ResourceManager.GetString("AA_ProjectClass_AutoGenProJect", resourceCulture);
            }
        }
        public static string AA_ProjectClass_CanNotEdit {
            get {
                return ResourceManager.GetString("AA_ProjectClass_CanNotEdit", resourceCulture);
            }
        }
        public static string AA_ProjectClass_ClassHasProject {
            get {
                return ResourceManager.GetString("AA_ProjectClass_ClassHasProject", resourceCulture);
            }
        }
        public static string AA_ProjectClass_ClassHasSameName {
            get {
                return ResourceManager.GetString("AA_ProjectClass_ClassHasSameName", resourceCulture);
            }
        }
        public static string AA_ProjectClass_CodeHalfSemicolon {
            get {
                return ResourceManager.GetString("AA_ProjectClass_CodeHalfSemicolon", resourceCulture);
            }
        }
        public static string AA_ProjectClass_CodeNotNull {
            get {
                return ResourceManager.GetString("AA_ProjectClass_CodeNotNull", resourceCulture);
            }
        }
        public static string AA_ProjectClass_CodeSemicolon {
            get {
                return ResourceManager.GetString("AA_ProjectClass_CodeSemicolon", resourceCulture);
            }
        }
        public static string AA_ProjectClass_NameNotNull {
            get {
                return ResourceManager.GetString("AA_ProjectClass_NameNotNull", resourceCulture);
            }
        }
        public static string AA_ProjectClass_SelectDepth {
            get {
                return ResourceManager.GetString("AA_ProjectClass_SelectDepth", resourceCulture);
            }
        }
        public static string AA_ProjectClass_UniqueCode {
            get {
                return ResourceManager.GetString("AA_ProjectClass_UniqueCode", resourceCulture);
            }
        }
        public static string AA_ProjectCodeHasExists {
            get {
                return ResourceManager.GetString("AA_ProjectCodeHasExists", resourceCulture);
            }
        }
        public static string AA_ProjectCodeNameHasExists {
            get {
                return ResourceManager.GetString("AA_ProjectCodeNameHasExists", resourceCulture);
            }
        }
        public static string AA_ProjectUsedByPosDeleteTips {
            get {
                return ResourceManager.GetString("AA_ProjectUsedByPosDeleteTips", resourceCulture);
            }
        }
        public static string AA_PurchaseLeadTime_MaxLengh {
            get {
                return ResourceManager.GetString("AA_PurchaseLeadTime_MaxLengh", resourceCulture);
            }
        }
        public static string AA_RdStyle_ImportTip {
            get {
                return ResourceManager.GetString("AA_RdStyle_ImportTip", resourceCulture);
            }
        }
        public static string AA_RdStyleEdit_000 {
            get {
                return ResourceManager.GetString("AA_RdStyleEdit_000", resourceCulture);
            }
        }
        public static string AA_RecordNotExisted {
            get {
                return ResourceManager.GetString("AA_RecordNotExisted", resourceCulture);
            }
        }
        public static string AA_ReInspectDetail {
            get {
                return ResourceManager.GetString("AA_ReInspectDetail", resourceCulture);
            }
        }
        public static string AA_ReInspectDetail_notRecord {
            get {
                return ResourceManager.GetString("AA_ReInspectDetail_notRecord", resourceCulture);
            }
        }
        public static string AA_ReInspectDetail_notUse {
            get {
                return ResourceManager.GetString("AA_ReInspectDetail_notUse", resourceCulture);
            }
        }
        public static string AA_ReplacePartner_Cancel {
            get {
                return ResourceManager.GetString("AA_ReplacePartner_Cancel", resourceCulture);
            }
        }
        public static string AA_ReplacePartner_Confirm {
            get {
                return ResourceManager.GetString("AA_ReplacePartner_Confirm", resourceCulture);
            }
        }
        public static string AA_ReplacePartner_Title {
            get {
                return ResourceManager.GetString("AA_ReplacePartner_Title", resourceCulture);
            }
        }
        public static string AA_Routing_CodeCanNotBeNull {
            get {
                return ResourceManager.GetString("AA_Routing_CodeCanNotBeNull", resourceCulture);
            }
        }
        public static string AA_Routing_CodeUnique {
            get {
                return ResourceManager.GetString("AA_Routing_CodeUnique", resourceCulture);
            }
        }
    }
}
