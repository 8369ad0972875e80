namespace Resources {
    public partial class ST {
        
        public static string ClientTip_Common_CurrentStockRptEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_CurrentStockRptEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CustomerInventoryPrice {
            get {
                return ResourceManager.GetString("ClientTip_Common_CustomerInventoryPrice", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Day {
            get {
                return ResourceManager.GetString("ClientTip_Common_Day", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Delete {
            get {
                return ResourceManager.GetString("ClientTip_Common_Delete", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Deleted {
            get {
                return ResourceManager.GetString("ClientTip_Common_Deleted", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Deleteing {
            get {
                return ResourceManager.GetString("ClientTip_Common_Deleteing", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_DeletesSuccess {
            get {
                return ResourceManager.GetString("ClientTip_Common_DeletesSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_DeleteSuccess {
            get {
                return ResourceManager.GetString("ClientTip_Common_DeleteSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Delimitera {
            get {
                return ResourceManager.GetString("ClientTip_Common_Delimitera", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_DeliveryState {
            get {
                return ResourceManager.GetString("ClientTip_Common_DeliveryState", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_DetailIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_DetailIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_EditExit {
            get {
                return ResourceManager.GetString("ClientTip_Common_EditExit", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Error {
            get {
                return ResourceManager.GetString("ClientTip_Common_Error", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Exit {
            get {
                return ResourceManager.GetString("ClientTip_Common_Exit", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ExitTip {
            get {
                return ResourceManager.GetString("ClientTip_Common_ExitTip", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ExpenseRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_ExpenseRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ExpenseVoucherEdit {
            get {
                return ResourceManager.GetString("ClientTip_Common_ExpenseVoucherEdit", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ExpireDateIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_ExpireDateIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_expirydate {
            get {
                return ResourceManager.GetString("ClientTip_Common_expirydate", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_expirydate1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_expirydate1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ExpiryDateError {
            get {
                return ResourceManager.GetString("ClientTip_Common_ExpiryDateError", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Export {
            get {
                return ResourceManager.GetString("ClientTip_Common_Export", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ExportChanged {
            get {
                return ResourceManager.GetString("ClientTip_Common_ExportChanged", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_FirstPage {
            get {
                return ResourceManager.GetString("ClientTip_Common_FirstPage", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ForecastDateCheck {
            get {
                return ResourceManager.GetString("ClientTip_Common_ForecastDateCheck", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_freeitem {
            get {
                return ResourceManager.GetString("ClientTip_Common_freeitem", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_freeitem1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_freeitem1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_GLVoucherRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_GLVoucherRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_HeadInventoryLocationToBody {
            get {
                return ResourceManager.GetString("ClientTip_Common_HeadInventoryLocationToBody", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_HeadProjectToBody {
            get {
                return ResourceManager.GetString("ClientTip_Common_HeadProjectToBody", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_HeadWarehouseToBody {
            get {
                return ResourceManager.GetString("ClientTip_Common_HeadWarehouseToBody", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_InfoIsNotNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_InfoIsNotNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Information {
            get {
                return ResourceManager.GetString("ClientTip_Common_Information", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Input {
            get {
                return ResourceManager.GetString("ClientTip_Common_Input", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_InvenotryLocationIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_InvenotryLocationIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_InventoryIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_InventoryIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_InvLocation {
            get {
                return ResourceManager.GetString("ClientTip_Common_InvLocation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_IsExchageNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_IsExchageNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_IsNotCopy {
            get {
                return ResourceManager.GetString("ClientTip_Common_IsNotCopy", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_LastPage {
            get {
                return ResourceManager.GetString("ClientTip_Common_LastPage", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_LT_GO {
            get {
                return ResourceManager.GetString("ClientTip_Common_LT_GO", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_MaintenanceSuccess {
            get {
                return ResourceManager.GetString("ClientTip_Common_MaintenanceSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ManufactureReport_MR10 {
            get {
                return ResourceManager.GetString("ClientTip_Common_ManufactureReport_MR10", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_MaterialDispatchVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_MaterialDispatchVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_MaterialDispatchVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_MaterialDispatchVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Method {
            get {
                return ResourceManager.GetString("ClientTip_Common_Method", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_MultiLocation {
            get {
                return ResourceManager.GetString("ClientTip_Common_MultiLocation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_MustSave {
            get {
                return ResourceManager.GetString("ClientTip_Common_MustSave", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Name {
            get {
                return ResourceManager.GetString("ClientTip_Common_Name", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NextPage {
            get {
                return ResourceManager.GetString("ClientTip_Common_NextPage", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_No {
            get {
                return ResourceManager.GetString("ClientTip_Common_No", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NoAllowGenerateVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoAllowGenerateVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NoDelegateDispatchVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoDelegateDispatchVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NoDispatchVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoDispatchVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NoExpenseVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoExpenseVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NoMaterialDispatchVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoMaterialDispatchVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NoReceiveVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoReceiveVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NoSaleOrderRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoSaleOrderRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_NotCompleteAudited {
            get {
                return ResourceManager.GetString("ClientTip_Common_NotCompleteAudited", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ObsoleteDaysIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_ObsoleteDaysIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ObsoleteDaysIsSmallThenOne {
            get {
                return ResourceManager.GetString("ClientTip_Common_ObsoleteDaysIsSmallThenOne", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OK {
            get {
                return ResourceManager.GetString("ClientTip_Common_OK", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OM09_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_OM09_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OtherDispatchRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_OtherDispatchRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OtherDispatchVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_OtherDispatchVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OtherDispatchVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_OtherDispatchVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OtherDispatchVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_OtherDispatchVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OtherReceiveRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_OtherReceiveRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OtherReceiveVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_OtherReceiveVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OtherReceiveVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_OtherReceiveVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OtherReceiveVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_OtherReceiveVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OverDay {
            get {
                return ResourceManager.GetString("ClientTip_Common_OverDay", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_OverTime {
            get {
                return ResourceManager.GetString("ClientTip_Common_OverTime", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Page {
            get {
                return ResourceManager.GetString("ClientTip_Common_Page", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PageChanged {
            get {
                return ResourceManager.GetString("ClientTip_Common_PageChanged", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PageChanged1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_PageChanged1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PartnerInventoryName {
            get {
                return ResourceManager.GetString("ClientTip_Common_PartnerInventoryName", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PartnerIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_PartnerIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PositionAdjustVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_PositionAdjustVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PositionAdjustVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PositionAdjustVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PrevPage {
            get {
                return ResourceManager.GetString("ClientTip_Common_PrevPage", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Price2IsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_Price2IsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PriceCheck {
            get {
                return ResourceManager.GetString("ClientTip_Common_PriceCheck", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PriceCheckforPS {
            get {
                return ResourceManager.GetString("ClientTip_Common_PriceCheckforPS", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PriceError {
            get {
                return ResourceManager.GetString("ClientTip_Common_PriceError", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PriceIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_PriceIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PriceQuery {
            get {
                return ResourceManager.GetString("ClientTip_Common_PriceQuery", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PrintChanged {
            get {
                return ResourceManager.GetString("ClientTip_Common_PrintChanged", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ProductionCostVoucherTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_ProductionCostVoucherTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ProductManufacture_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_ProductManufacture_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ProductReceiveVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_ProductReceiveVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ProductReceiveVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_ProductReceiveVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSAuditStatus {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSAuditStatus", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSLocationInventoryCode {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSLocationInventoryCode", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSLocationInventoryNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSLocationInventoryNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSLocationTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSLocationTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSPurchaseArrivalVoucherEdit1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSPurchaseArrivalVoucherEdit1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSPurchaseReceiveVoucherEditTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSPurchaseReceiveVoucherEditTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSPurchaseReceiveVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSPurchaseReceiveVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSSaleDispatchVoucherEditTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSSaleDispatchVoucherEditTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PSSaleDispatchVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PSSaleDispatchVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseArrivalRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseArrivalRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseArrivalVoucherEdit {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseArrivalVoucherEdit", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseInvoiceRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseInvoiceRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseOrderRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseOrderRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseReceiveVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseReceiveVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseReceiveVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseReceiveVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseReceiveVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseReceiveVoucherEdit_05", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseReceiveVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseReceiveVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseReceiveVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseReceiveVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseReceiveVoucherRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseReceiveVoucherRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseSettleRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseSettleRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseSettleVoucherEditTittle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseSettleVoucherEditTittle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PurchaseSettleVoucherListTittle {
            get {
                return ResourceManager.GetString("ClientTip_Common_PurchaseSettleVoucherListTittle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Quantity2IsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_Quantity2IsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Quantity2less0 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Quantity2less0", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Quantity2more0 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Quantity2more0", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_QuantityAndQuantity2IsZero {
            get {
                return ResourceManager.GetString("ClientTip_Common_QuantityAndQuantity2IsZero", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_QuantityBigZero {
            get {
                return ResourceManager.GetString("ClientTip_Common_QuantityBigZero", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_QuantityIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_QuantityIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_QuantityIsZero {
            get {
                return ResourceManager.GetString("ClientTip_Common_QuantityIsZero", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Quantityless0 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Quantityless0", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Quantitymore0 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Quantitymore0", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Quantitymore00 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Quantitymore00", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Quantitymore01 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Quantitymore01", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_QuantityNonNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_QuantityNonNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_QuantitySmallZero {
            get {
                return ResourceManager.GetString("ClientTip_Common_QuantitySmallZero", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatch {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatch", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchBOMNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchBOMNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchInventory {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchInventory", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchInventoryNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchInventoryNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchLevel {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchLevel", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchQuantity {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchQuantity", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchQuantityNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchQuantityNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchUnit {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchUnit", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RatioDispatchVersion {
            get {
                return ResourceManager.GetString("ClientTip_Common_RatioDispatchVersion", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ReceiveDateIsNull1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_ReceiveDateIsNull1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ReceiveError {
            get {
                return ResourceManager.GetString("ClientTip_Common_ReceiveError", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ReceiveVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_ReceiveVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ReceiveVoucherError {
            get {
                return ResourceManager.GetString("ClientTip_Common_ReceiveVoucherError", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RecieveVoucherCodeIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_RecieveVoucherCodeIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RecordDeleted {
            get {
                return ResourceManager.GetString("ClientTip_Common_RecordDeleted", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RedBackVoucherEditTittle {
            get {
                return ResourceManager.GetString("ClientTip_Common_RedBackVoucherEditTittle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RedBlueBackRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_RedBlueBackRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Report1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Report1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Report2 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Report2", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Report3 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Report3", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Report4 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Report4", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Report5 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Report5", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Report6 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Report6", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Report7 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Report7", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RestartCost_Title {
            get {
                return ResourceManager.GetString("ClientTip_Common_RestartCost_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_rowerror {
            get {
                return ResourceManager.GetString("ClientTip_Common_rowerror", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_rowForShapeError {
            get {
                return ResourceManager.GetString("ClientTip_Common_rowForShapeError", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SaleDispatchVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_SaleDispatchVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SaleDispatchVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_Common_SaleDispatchVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SaleDispatchVoucherEditTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_SaleDispatchVoucherEditTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SaleDispatchVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_SaleDispatchVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SaleOrderNoValid {
            get {
                return ResourceManager.GetString("ClientTip_Common_SaleOrderNoValid", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SaleOrderQuery {
            get {
                return ResourceManager.GetString("ClientTip_Common_SaleOrderQuery", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SaveSuccess {
            get {
                return ResourceManager.GetString("ClientTip_Common_SaveSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Select {
            get {
                return ResourceManager.GetString("ClientTip_Common_Select", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SelectInventoryClass_01 {
            get {
                return ResourceManager.GetString("ClientTip_Common_SelectInventoryClass_01", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SelectInventoryClass_02 {
            get {
                return ResourceManager.GetString("ClientTip_Common_SelectInventoryClass_02", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SelectInventoryClass_03 {
            get {
                return ResourceManager.GetString("ClientTip_Common_SelectInventoryClass_03", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ShapeVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_ShapeVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ShapeVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_ShapeVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ShapeVoucherRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_ShapeVoucherRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ShareExpenseRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_ShareExpenseRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ShareExpenseVoucherEditTittle {
            get {
                return ResourceManager.GetString("ClientTip_Common_ShareExpenseVoucherEditTittle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ShareExpenseVoucherListTittle {
            get {
                return ResourceManager.GetString("ClientTip_Common_ShareExpenseVoucherListTittle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SourceError {
            get {
                return ResourceManager.GetString("ClientTip_Common_SourceError", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Start {
            get {
                return ResourceManager.GetString("ClientTip_Common_Start", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SubQuantity {
            get {
                return ResourceManager.GetString("ClientTip_Common_SubQuantity", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SureBusType {
            get {
                return ResourceManager.GetString("ClientTip_Common_SureBusType", resourceCulture);
            }
        }
    }
}
