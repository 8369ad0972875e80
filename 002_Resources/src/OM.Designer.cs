namespace Resources {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class OM {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OM() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.OM", typeof(OM).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string HistoryPriceTipNoTax {
            get {
                return ResourceManager.GetString("HistoryPriceTipNoTax", resourceCulture);
            }
        }
        
        public static string HistoryPriceTipTax {
            get {
                return ResourceManager.GetString("HistoryPriceTipTax", resourceCulture);
            }
        }

        public static string OM_ClientTip_Common_DiscountPrice {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_DiscountPrice", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_HighPrice {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_HighPrice", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_InventoryCode {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_InventoryCode", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_InventoryName {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_InventoryName", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_OrigDiscountPrice {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_OrigDiscountPrice", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_OrigTaxPrice {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_OrigTaxPrice", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_PartnerName {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_PartnerName", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_PriceControl_AUDIT {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_PriceControl_AUDIT", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_PriceControl_ControlOccasion_Audit {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_PriceControl_ControlOccasion_Audit", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_PriceControl_ControlOccasion_Save {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_PriceControl_ControlOccasion_Save", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_PriceControl_No {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_PriceControl_No", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_PriceControl_PassWord {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_PriceControl_PassWord", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_PriceControl_Tip {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_PriceControl_Tip", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_ProcessCode {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_ProcessCode", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_ProcessName {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_ProcessName", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_rowNo {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_rowNo", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_TaxPrice {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_TaxPrice", resourceCulture);
            }
        }
        
        public static string OM_ClientTip_Common_UnitName {
            get {
                return ResourceManager.GetString("OM_ClientTip_Common_UnitName", resourceCulture);
            }
        }
        
        public static string OM_Exceed_ManufactureReportVoucher {
            get {
                return ResourceManager.GetString("OM_Exceed_ManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string OM_Exceed_ManufactureReportVoucherProcessSubUnit {
            get {
                return ResourceManager.GetString("OM_Exceed_ManufactureReportVoucherProcessSubUnit", resourceCulture);
            }
        }
        
        public static string OM_Exceed_MaterialDispatchVoucher {
            get {
                return ResourceManager.GetString("OM_Exceed_MaterialDispatchVoucher", resourceCulture);
            }
        }
        
        public static string OM_Exceed_MaterialDispatchVoucher_FeedDelete {
            get {
                return ResourceManager.GetString("OM_Exceed_MaterialDispatchVoucher_FeedDelete", resourceCulture);
            }
        }
        
        public static string OM_Exceed_MaterialDispatchVoucher_FeedReturn {
            get {
                return ResourceManager.GetString("OM_Exceed_MaterialDispatchVoucher_FeedReturn", resourceCulture);
            }
        }
        
        public static string OM_Exceed_ProductDetailLimited {
            get {
                return ResourceManager.GetString("OM_Exceed_ProductDetailLimited", resourceCulture);
            }
        }
        
        public static string OM_Exceed_ProductReceiveVoucher {
            get {
                return ResourceManager.GetString("OM_Exceed_ProductReceiveVoucher", resourceCulture);
            }
        }
        
        public static string OM_Exceed_QualityArrivalVoucher {
            get {
                return ResourceManager.GetString("OM_Exceed_QualityArrivalVoucher", resourceCulture);
            }
        }
        
        public static string OM_ExceedMaterialAlarm {
            get {
                return ResourceManager.GetString("OM_ExceedMaterialAlarm", resourceCulture);
            }
        }
        
        public static string OM_HighestPrice_00001 {
            get {
                return ResourceManager.GetString("OM_HighestPrice_00001", resourceCulture);
            }
        }
        
        public static string OM_OpenAPIMessage {
            get {
                return ResourceManager.GetString("OM_OpenAPIMessage", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00001 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00001", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00002 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00002", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00003 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00003", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00004 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00004", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00005 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00005", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00006 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00006", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00007 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00007", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00008 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00008", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00009 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00009", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00010 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00010", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00011 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00011", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00012 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00012", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00013 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00013", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00014 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00014", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00015 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00015", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00016 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00016", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00017 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00017", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00018 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00018", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00019 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00019", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00020 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00020", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00021 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00021", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00022 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00022", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00023 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00023", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00024 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00024", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00025 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00025", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00026 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00026", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00027 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00027", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00028 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00028", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00029 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00029", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00030 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00030", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00031 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00031", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00032 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00032", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00033 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00033", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00034 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00034", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00035 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00035", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00036 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00036", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00037 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00037", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00039 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00039", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00040 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00040", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00041 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00041", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00042 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00042", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00043 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00043", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00044 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00044", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00045 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00045", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00046 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00046", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00047 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00047", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00048 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00048", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00049 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00049", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00050 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00050", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00051 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00051", resourceCulture);
            }
        }
        
        public static string OM_OutSourceExpenseVoucher_00052 {
            get {
                return ResourceManager.GetString("OM_OutSourceExpenseVoucher_00052", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00001 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00001", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00002 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00002", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00003 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00003", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00004 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00004", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00005 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00005", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00008 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00008", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00011 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00011", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00014 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00014", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00015 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00015", resourceCulture);
            }
        }

        public static string OM_OutSourceOrder_00015_New {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00015_New", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00015_New2 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00015_New2", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00016 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00016", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00021 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00021", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00022 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00022", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00023 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00023", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00024 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00024", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00025 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00025", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00025_2 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00025_2", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00026 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00026", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00026_2 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00026_2", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00027 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00027", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00028 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00028", resourceCulture);
            }
        }

        public static string OM_OutSourceOrder_00028_New {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00028_New", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00029 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00029", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00029_2 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00029_2", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00030 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00030", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00031 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00031", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00032 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00032", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00033 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00033", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00034 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00034", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00035 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00035", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00036 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00036", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00037 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00037", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00038 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00038", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00039 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00039", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00040 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00040", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00041 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00041", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00043 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00043", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00044 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00044", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_00045 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_00045", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_10025 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_10025", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_10026 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_10026", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_10028 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_10028", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_10029 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_10029", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_10030 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_10030", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_CheckIsCarriedForwardIn {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_CheckIsCarriedForwardIn", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_CheckIsTerminalProcess {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_CheckIsTerminalProcess", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_SelectOutSourceOrder {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_SelectOutSourceOrder", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrder_SelectOutSourceOrderDetail {
            get {
                return ResourceManager.GetString("OM_OutSourceOrder_SelectOutSourceOrderDetail", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrderDTO_00001 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrderDTO_00001", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrderDTO_00002 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrderDTO_00002", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrderDTO_00003 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrderDTO_00003", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrderFinishAlarm {
            get {
                return ResourceManager.GetString("OM_OutSourceOrderFinishAlarm", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrderMaterialClose_001 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrderMaterialClose_001", resourceCulture);
            }
        }
        
        public static string OM_OutSourceOrderVoucher_10031 {
            get {
                return ResourceManager.GetString("OM_OutSourceOrderVoucher_10031", resourceCulture);
            }
        }
        
        public static string OM_PriceQuery_001 {
            get {
                return ResourceManager.GetString("OM_PriceQuery_001", resourceCulture);
            }
        }
        
        public static string OM_ProcessSubUnitTotalReportQuantityReturnExceed_ManufactureReportVoucher {
            get {
                return ResourceManager.GetString("OM_ProcessSubUnitTotalReportQuantityReturnExceed_ManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string OM_ProcessSubUnitTotalUnQualifiedQuantityExceed_ManufactureReportVoucher {
            get {
                return ResourceManager.GetString("OM_ProcessSubUnitTotalUnQualifiedQuantityExceed_ManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string OM_SelectProductReceiveVoucherCurrencyTip {
            get {
                return ResourceManager.GetString("OM_SelectProductReceiveVoucherCurrencyTip", resourceCulture);
            }
        }
        
        public static string OM_SelectProductReceiveVoucherTip {
            get {
                return ResourceManager.GetString("OM_SelectProductReceiveVoucherTip", resourceCulture);
            }
        }
        
        public static string OM_TotalQualifiedQuantityReturnExceed_ManufactureReportVoucher {
            get {
                return ResourceManager.GetString("OM_TotalQualifiedQuantityReturnExceed_ManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string OM_TotalReportQuantityReturnExceed_ManufactureReportVoucher {
            get {
                return ResourceManager.GetString("OM_TotalReportQuantityReturnExceed_ManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string OM_TotalUnQualifiedQuantityExceed_ManufactureReportVoucher {
            get {
                return ResourceManager.GetString("OM_TotalUnQualifiedQuantityExceed_ManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string OM_UA_00001 {
            get {
                return ResourceManager.GetString("OM_UA_00001", resourceCulture);
            }
        }
        
        public static string OM_UA_00002 {
            get {
                return ResourceManager.GetString("OM_UA_00002", resourceCulture);
            }
        }
        
        public static string OM_UA_00003 {
            get {
                return ResourceManager.GetString("OM_UA_00003", resourceCulture);
            }
        }
        
        public static string OM_UA_00004 {
            get {
                return ResourceManager.GetString("OM_UA_00004", resourceCulture);
            }
        }
        
        public static string OM_UA_00005 {
            get {
                return ResourceManager.GetString("OM_UA_00005", resourceCulture);
            }
        }
        
        public static string OM_UA_00006 {
            get {
                return ResourceManager.GetString("OM_UA_00006", resourceCulture);
            }
        }
        
        public static string OM_UA_00007 {
            get {
                return ResourceManager.GetString("OM_UA_00007", resourceCulture);
            }
        }
        
        public static string OM_UA_00008 {
            get {
                return ResourceManager.GetString("OM_UA_00008", resourceCulture);
            }
        }
        
        public static string OM_UA_00009 {
            get {
                return ResourceManager.GetString("OM_UA_00009", resourceCulture);
            }
        }
        
        public static string OM_UA_00010 {
            get {
                return ResourceManager.GetString("OM_UA_00010", resourceCulture);
            }
        }
        
        public static string OM_UA_00011 {
            get {
                return ResourceManager.GetString("OM_UA_00011", resourceCulture);
            }
        }
        
        public static string OM_UA_00012 {
            get {
                return ResourceManager.GetString("OM_UA_00012", resourceCulture);
            }
        }
        
        public static string OM_UA_00013 {
            get {
                return ResourceManager.GetString("OM_UA_00013", resourceCulture);
            }
        }
        
        public static string OM_UA_00014 {
            get {
                return ResourceManager.GetString("OM_UA_00014", resourceCulture);
            }
        }
        
        public static string OM_UA_00015 {
            get {
                return ResourceManager.GetString("OM_UA_00015", resourceCulture);
            }
        }
        
        public static string OM_UA_00016 {
            get {
                return ResourceManager.GetString("OM_UA_00016", resourceCulture);
            }
        }
        
        public static string OM_UA_00017 {
            get {
                return ResourceManager.GetString("OM_UA_00017", resourceCulture);
            }
        }
        
        public static string OM_UA_00018 {
            get {
                return ResourceManager.GetString("OM_UA_00018", resourceCulture);
            }
        }
        
        public static string OM_UA_00019 {
            get {
                return ResourceManager.GetString("OM_UA_00019", resourceCulture);
            }
        }
        
        public static string OM_UA_00020 {
            get {
                return ResourceManager.GetString("OM_UA_00020", resourceCulture);
            }
        }
        
        public static string OM_UA_00021 {
            get {
                return ResourceManager.GetString("OM_UA_00021", resourceCulture);
            }
        }
        
        public static string OM_UA_00022 {
            get {
                return ResourceManager.GetString("OM_UA_00022", resourceCulture);
            }
        }
        
        public static string OM_UA_00023 {
            get {
                return ResourceManager.GetString("OM_UA_00023", resourceCulture);
            }
        }
        
        public static string OM_UA_00024 {
            get {
                return ResourceManager.GetString("OM_UA_00024", resourceCulture);
            }
        }
        
        public static string OM_UA_00025 {
            get {
                return ResourceManager.GetString("OM_UA_00025", resourceCulture);
            }
        }
        
        public static string OM_UA_00026 {
            get {
                return ResourceManager.GetString("OM_UA_00026", resourceCulture);
            }
        }
        
        public static string OM_UA_00027 {
            get {
                return ResourceManager.GetString("OM_UA_00027", resourceCulture);
            }
        }
        
        public static string OM_UA_00028 {
            get {
                return ResourceManager.GetString("OM_UA_00028", resourceCulture);
            }
        }
        
        public static string OM_UA_00029 {
            get {
                return ResourceManager.GetString("OM_UA_00029", resourceCulture);
            }
        }
        
        public static string OM_UA_00030 {
            get {
                return ResourceManager.GetString("OM_UA_00030", resourceCulture);
            }
        }
        
        public static string OM_UA_00031 {
            get {
                return ResourceManager.GetString("OM_UA_00031", resourceCulture);
            }
        }
        
        public static string OM_UA_00032 {
            get {
                return ResourceManager.GetString("OM_UA_00032", resourceCulture);
            }
        }
        
        public static string OM_UA_00033 {
            get {
                return ResourceManager.GetString("OM_UA_00033", resourceCulture);
            }
        }
        
        public static string OM_UA_00034 {
            get {
                return ResourceManager.GetString("OM_UA_00034", resourceCulture);
            }
        }
        
        public static string OM_UA_00035 {
            get {
                return ResourceManager.GetString("OM_UA_00035", resourceCulture);
            }
        }
        
        public static string OM_UA_00036 {
            get {
                return ResourceManager.GetString("OM_UA_00036", resourceCulture);
            }
        }
        
        public static string OM_UA_00037 {
            get {
                return ResourceManager.GetString("OM_UA_00037", resourceCulture);
            }
        }
        
        public static string OM_UA_00038 {
            get {
                return ResourceManager.GetString("OM_UA_00038", resourceCulture);
            }
        }
        
        public static string OM_UA_00039 {
            get {
                return ResourceManager.GetString("OM_UA_00039", resourceCulture);
            }
        }
        
        public static string OM_UA_00040 {
            get {
                return ResourceManager.GetString("OM_UA_00040", resourceCulture);
            }
        }
        
        public static string OM_UA_00041 {
            get {
                return ResourceManager.GetString("OM_UA_00041", resourceCulture);
            }
        }
        
        public static string OM_UA_00042 {
            get {
                return ResourceManager.GetString("OM_UA_00042", resourceCulture);
            }
        }
        
        public static string OM_UA_00043 {
            get {
                return ResourceManager.GetString("OM_UA_00043", resourceCulture);
            }
        }
        
        public static string OM_UA_00044 {
            get {
                return ResourceManager.GetString("OM_UA_00044", resourceCulture);
            }
        }
        
        public static string OM_UA_00045 {
            get {
                return ResourceManager.GetString("OM_UA_00045", resourceCulture);
            }
        }
        
        public static string OM_UA_00046 {
            get {
                return ResourceManager.GetString("OM_UA_00046", resourceCulture);
            }
        }
        
        public static string OM_UA_00050 {
            get {
                return ResourceManager.GetString("OM_UA_00050", resourceCulture);
            }
        }
        
        public static string OM_UA_00051 {
            get {
                return ResourceManager.GetString("OM_UA_00051", resourceCulture);
            }
        }
        
        public static string OM_UA_00052 {
            get {
                return ResourceManager.GetString("OM_UA_00052", resourceCulture);
            }
        }
        
        public static string OM_UA_00053 {
            get {
                return ResourceManager.GetString("OM_UA_00053", resourceCulture);
            }
        }
        
        public static string OM_UA_BatchFinishFail {
            get {
                return ResourceManager.GetString("OM_UA_BatchFinishFail", resourceCulture);
            }
        }
        
        public static string OM_UA_BatchUnfinishFail {
            get {
                return ResourceManager.GetString("OM_UA_BatchUnfinishFail", resourceCulture);
            }
        }
        
        public static string OM_UA_FinishDate {
            get {
                return ResourceManager.GetString("OM_UA_FinishDate", resourceCulture);
            }
        }
        
        public static string OM_UA_FinishDateError {
            get {
                return ResourceManager.GetString("OM_UA_FinishDateError", resourceCulture);
            }
        }
        
        public static string OM_UA_FinishDateTip {
            get {
                return ResourceManager.GetString("OM_UA_FinishDateTip", resourceCulture);
            }
        }
        
        public static string OM_UA_FinishSucess {
            get {
                return ResourceManager.GetString("OM_UA_FinishSucess", resourceCulture);
            }
        }
        
        public static string OM_UA_UnfinishSucess {
            get {
                return ResourceManager.GetString("OM_UA_UnfinishSucess", resourceCulture);
            }
        }
        
        public static string OmExpensePending {
            get {
                return ResourceManager.GetString("OmExpensePending", resourceCulture);
            }
        }
        
        public static string OmInWarehousePending {
            get {
                return ResourceManager.GetString("OmInWarehousePending", resourceCulture);
            }
        }
        
        public static string ToolBar_10_Title {
            get {
                return ResourceManager.GetString("ToolBar_10_Title", resourceCulture);
            }
        }
    }
}
