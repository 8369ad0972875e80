namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class MP {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MP() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.MP", typeof(MP).Assembly);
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

        public static string ClientTip_Common_DiscountPrice {
            get {
                return ResourceManager.GetString("ClientTip_Common_DiscountPrice", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_HighPrice {
            get {
                return ResourceManager.GetString("ClientTip_Common_HighPrice", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_InventoryName {
            get {
                return ResourceManager.GetString("ClientTip_Common_InventoryName", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PartnerName {
            get {
                return ResourceManager.GetString("ClientTip_Common_PartnerName", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_PriceQuery {
            get {
                return ResourceManager.GetString("ClientTip_Common_PriceQuery", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_RowNo {
            get {
                return ResourceManager.GetString("ClientTip_Common_RowNo", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_SugPartnerName {
            get {
                return ResourceManager.GetString("ClientTip_Common_SugPartnerName", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_TaxPrice {
            get {
                return ResourceManager.GetString("ClientTip_Common_TaxPrice", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_UnitName {
            get {
                return ResourceManager.GetString("ClientTip_Common_UnitName", resourceCulture);
            }
        }
        
        public static string ClientTip_ProduceBatchTask {
            get {
                return ResourceManager.GetString("ClientTip_ProduceBatchTask", resourceCulture);
            }
        }
        
        public static string CostAllocationOrder189 {
            get {
                return ResourceManager.GetString("CostAllocationOrder189", resourceCulture);
            }
        }
        
        public static string ManufactureOrderTrace_ARAP0304_Relation {
            get {
                return ResourceManager.GetString("ManufactureOrderTrace_ARAP0304_Relation", resourceCulture);
            }
        }
        
        public static string ManufactureOrderTrace_ManuOrder_Relation {
            get {
                return ResourceManager.GetString("ManufactureOrderTrace_ManuOrder_Relation", resourceCulture);
            }
        }
        
        public static string ManufactureOrderTrace_tabSupplyInformation_Tab {
            get {
                return ResourceManager.GetString("ManufactureOrderTrace_tabSupplyInformation_Tab", resourceCulture);
            }
        }
        
        public static string ManufactureOrderTrace_tabSupplyVoucher_Tab {
            get {
                return ResourceManager.GetString("ManufactureOrderTrace_tabSupplyVoucher_Tab", resourceCulture);
            }
        }
        
        public static string MoInWarehousePending {
            get {
                return ResourceManager.GetString("MoInWarehousePending", resourceCulture);
            }
        }
        
        public static string MP_AnalysisType_Title {
            get {
                return ResourceManager.GetString("MP_AnalysisType_Title", resourceCulture);
            }
        }
        
        public static string MP_AppPRAnalysis_00001 {
            get {
                return ResourceManager.GetString("MP_AppPRAnalysis_00001", resourceCulture);
            }
        }
        
        public static string MP_AppPRAnalysis_00002 {
            get {
                return ResourceManager.GetString("MP_AppPRAnalysis_00002", resourceCulture);
            }
        }
        
        public static string MP_AssociationRKOrder {
            get {
                return ResourceManager.GetString("MP_AssociationRKOrder", resourceCulture);
            }
        }
        
        public static string MP_AutoGenerateProductReceive {
            get {
                return ResourceManager.GetString("MP_AutoGenerateProductReceive", resourceCulture);
            }
        }
        
        public static string MP_AutoGenerateProductReceiveDelete {
            get {
                return ResourceManager.GetString("MP_AutoGenerateProductReceiveDelete", resourceCulture);
            }
        }
        
        public static string MP_AutoGenerateProductReceiveEdit {
            get {
                return ResourceManager.GetString("MP_AutoGenerateProductReceiveEdit", resourceCulture);
            }
        }
        
        public static string MP_AutoGenerateProductReceiveUnaudit {
            get {
                return ResourceManager.GetString("MP_AutoGenerateProductReceiveUnaudit", resourceCulture);
            }
        }
        
        public static string MP_AvailableOption {
            get {
                return ResourceManager.GetString("MP_AvailableOption", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_ADD {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_ADD", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_Delete {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_Delete", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP0101 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP0101", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP01010 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP01010", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP01011 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP01011", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP01012 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP01012", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP01014 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP01014", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP01015 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP01015", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP01016 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP01016", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP01017 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP01017", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP0102 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP0102", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP0105 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP0105", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP0106 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP0106", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_MRP0107 {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_MRP0107", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_ToolBar_ADD {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_ToolBar_ADD", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_ToolBar_Delete {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_ToolBar_Delete", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_ToolBar_Update {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_ToolBar_Update", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_Update {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_Update", resourceCulture);
            }
        }
        
        public static string MP_AvailableOptionSolution_UpdateOption {
            get {
                return ResourceManager.GetString("MP_AvailableOptionSolution_UpdateOption", resourceCulture);
            }
        }
        
        public static string MP_BackflushMaterialCheckVoucher_00001 {
            get {
                return ResourceManager.GetString("MP_BackflushMaterialCheckVoucher_00001", resourceCulture);
            }
        }
        
        public static string MP_BackflushMaterialCheckVoucher_00002 {
            get {
                return ResourceManager.GetString("MP_BackflushMaterialCheckVoucher_00002", resourceCulture);
            }
        }
        
        public static string MP_BackflushMaterialCheckVoucher_00003 {
            get {
                return ResourceManager.GetString("MP_BackflushMaterialCheckVoucher_00003", resourceCulture);
            }
        }
        
        public static string MP_BackflushMaterialCheckVoucher_00004 {
            get {
                return ResourceManager.GetString("MP_BackflushMaterialCheckVoucher_00004", resourceCulture);
            }
        }
        
        public static string MP_BackflushMaterialCheckVoucher_00005 {
            get {
                return ResourceManager.GetString("MP_BackflushMaterialCheckVoucher_00005", resourceCulture);
            }
        }
        
        public static string MP_BackflushMaterialCheckVoucher_00006 {
            get {
                return ResourceManager.GetString("MP_BackflushMaterialCheckVoucher_00006", resourceCulture);
            }
        }
        
        public static string MP_BackflushMaterialCheckVoucher_00007 {
            get {
                return ResourceManager.GetString("MP_BackflushMaterialCheckVoucher_00007", resourceCulture);
            }
        }
        
        public static string MP_BackflushMaterialCheckVoucher_00008 {
            get {
                return ResourceManager.GetString("MP_BackflushMaterialCheckVoucher_00008", resourceCulture);
            }
        }
        
        public static string MP_CarriedForwardOutForMip {
            get {
                return ResourceManager.GetString("MP_CarriedForwardOutForMip", resourceCulture);
            }
        }
        
        public static string MP_CarriedForwardOutForMrp {
            get {
                return ResourceManager.GetString("MP_CarriedForwardOutForMrp", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_DiscountPrice {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_DiscountPrice", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_HighPrice {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_HighPrice", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_InventoryCode {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_InventoryCode", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_InventoryName {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_InventoryName", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_OrigDiscountPrice {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_OrigDiscountPrice", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_OrigTaxPrice {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_OrigTaxPrice", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_PartnerName {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_PartnerName", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_PriceControl_AUDIT {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_PriceControl_AUDIT", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_PriceControl_ControlOccasion_Audit {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_PriceControl_ControlOccasion_Audit", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_PriceControl_ControlOccasion_Save {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_PriceControl_ControlOccasion_Save", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_PriceControl_No {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_PriceControl_No", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_PriceControl_PassWord {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_PriceControl_PassWord", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_PriceControl_Tip {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_PriceControl_Tip", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_ProcessCode {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_ProcessCode", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_ProcessName {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_ProcessName", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_rowNo {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_rowNo", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_TaxPrice {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_TaxPrice", resourceCulture);
            }
        }
        
        public static string MP_ClientTip_Common_UnitName {
            get {
                return ResourceManager.GetString("MP_ClientTip_Common_UnitName", resourceCulture);
            }
        }
        
        public static string MP_Common_DataCheckTitle {
            get {
                return ResourceManager.GetString("MP_Common_DataCheckTitle", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00001 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00001", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00002 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00002", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00003 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00003", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00004 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00004", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00005 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00005", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00006 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00006", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00007 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00007", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00008 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00008", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00009 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00009", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00010 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00010", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00011 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00011", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00012 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00012", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00013 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00013", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00014 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00014", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00015 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00015", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00016 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00016", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00017 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00017", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00018 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00018", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00020 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00020", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00021 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00021", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00022 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00022", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00023 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00023", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00024 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00024", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00025 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00025", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00025_2 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00025_2", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00026 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00026", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00026_2 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00026_2", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00027 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00027", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00028 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00028", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00028_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00028_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00029 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00029", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00029_2 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00029_2", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00029_2_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00029_2_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00029_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00029_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00030 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00030", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00030_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00030_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00031 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00031", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00031_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00031_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00032 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00032", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00032_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00032_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00033 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00033", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00033_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00033_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00034 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00034", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00034_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00034_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00035 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00035", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00035_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00035_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00036 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00036", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00036_New {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00036_New", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00037 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00037", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00038 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00038", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00039 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00039", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00040 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00040", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00041 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00041", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00042 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00042", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00043 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00043", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00044 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00044", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureOrder_00045 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureOrder_00045", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00001 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00001", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00002 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00002", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00003 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00003", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00004 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00004", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00005 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00005", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00006 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00006", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00007 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00007", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00008 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00008", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00009 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00009", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00010 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00010", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00011 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00011", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00012 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00012", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00013 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00013", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00014 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00014", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00015 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00015", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00016 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00016", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00017 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00017", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00018 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00018", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00019 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00019", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00020 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00020", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00021 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00021", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00022 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00022", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00023 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00023", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00024 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00024", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00025 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00025", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00026 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00026", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00027 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00027", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00028 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00028", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00029 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00029", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00030 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00030", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00031 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00031", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00032 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00032", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00033 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00033", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00034 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00034", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00035 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00035", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00036 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00036", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00037 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00037", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00038 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00038", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00039 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00039", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00040 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00040", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00041 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00041", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00042 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00042", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00043 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00043", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00044 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00044", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00045 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00045", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00046 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00046", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00047 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00047", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00048 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00048", resourceCulture);
            }
        }
        
        public static string MP_ConsignManufactureSettleVoucher_00049 {
            get {
                return ResourceManager.GetString("MP_ConsignManufactureSettleVoucher_00049", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationCheckAdjust {
            get {
                return ResourceManager.GetString("MP_CostAllocationCheckAdjust", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationCheckOffSetDelete {
            get {
                return ResourceManager.GetString("MP_CostAllocationCheckOffSetDelete", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationCheckOffSetUnaudit {
            get {
                return ResourceManager.GetString("MP_CostAllocationCheckOffSetUnaudit", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationCheckPZ {
            get {
                return ResourceManager.GetString("MP_CostAllocationCheckPZ", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationCheckPZUnaudit {
            get {
                return ResourceManager.GetString("MP_CostAllocationCheckPZUnaudit", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationDirectAllClearCheck {
            get {
                return ResourceManager.GetString("MP_CostAllocationDirectAllClearCheck", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationDirectMaterialAssignedquantityCheck {
            get {
                return ResourceManager.GetString("MP_CostAllocationDirectMaterialAssignedquantityCheck", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationDirectMaterialSumOrder_FindById {
            get {
                return ResourceManager.GetString("MP_CostAllocationDirectMaterialSumOrder_FindById", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationDirectTimeOut {
            get {
                return ResourceManager.GetString("MP_CostAllocationDirectTimeOut", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationOrder_0001 {
            get {
                return ResourceManager.GetString("MP_CostAllocationOrder_0001", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationOrder_0002 {
            get {
                return ResourceManager.GetString("MP_CostAllocationOrder_0002", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationOrder_0003 {
            get {
                return ResourceManager.GetString("MP_CostAllocationOrder_0003", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationOrder_Delete {
            get {
                return ResourceManager.GetString("MP_CostAllocationOrder_Delete", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationOrder_TerminalProcess_Delete {
            get {
                return ResourceManager.GetString("MP_CostAllocationOrder_TerminalProcess_Delete", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationOrder_TerminalProcess_Save {
            get {
                return ResourceManager.GetString("MP_CostAllocationOrder_TerminalProcess_Save", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationOrder_TerminalProcess_UnAudit {
            get {
                return ResourceManager.GetString("MP_CostAllocationOrder_TerminalProcess_UnAudit", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationProcessAssignedquantityCheck {
            get {
                return ResourceManager.GetString("MP_CostAllocationProcessAssignedquantityCheck", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationProcessSumOrder_FindById {
            get {
                return ResourceManager.GetString("MP_CostAllocationProcessSumOrder_FindById", resourceCulture);
            }
        }
        
        public static string MP_CostAllocationUnAudit {
            get {
                return ResourceManager.GetString("MP_CostAllocationUnAudit", resourceCulture);
            }
        }
        
        public static string MP_Error_0001 {
            get {
                return ResourceManager.GetString("MP_Error_0001", resourceCulture);
            }
        }
        
        public static string MP_Exceed_FirstQualityInspectionDetailStateUsed {
            get {
                return ResourceManager.GetString("MP_Exceed_FirstQualityInspectionDetailStateUsed", resourceCulture);
            }
        }
        
        public static string MP_Exceed_FirstQualityInspectionStateUsed {
            get {
                return ResourceManager.GetString("MP_Exceed_FirstQualityInspectionStateUsed", resourceCulture);
            }
        }
        
        public static string MP_Exceed_IntendSaleOrderVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_IntendSaleOrderVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ManufactureReportDetailIsExecuting {
            get {
                return ResourceManager.GetString("MP_Exceed_ManufactureReportDetailIsExecuting", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ManufactureReportIsExecuting {
            get {
                return ResourceManager.GetString("MP_Exceed_ManufactureReportIsExecuting", resourceCulture);
            }
        }
        
        public static string MP_Exceed_MaterialDispatchVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_MaterialDispatchVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_MaterialDispatchVoucher_FeedDelete {
            get {
                return ResourceManager.GetString("MP_Exceed_MaterialDispatchVoucher_FeedDelete", resourceCulture);
            }
        }
        
        public static string MP_Exceed_MaterialDispatchVoucher_FeedReturn {
            get {
                return ResourceManager.GetString("MP_Exceed_MaterialDispatchVoucher_FeedReturn", resourceCulture);
            }
        }
        
        public static string MP_Exceed_MaterialQualityArrivalVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_MaterialQualityArrivalVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ProcessDispatchVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_ProcessDispatchVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ProcessSubUnitTotalInspectionReturnedQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_ProcessSubUnitTotalInspectionReturnedQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ProcessSubUnitTotalInspectionScrapQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_ProcessSubUnitTotalInspectionScrapQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ProcessSubUnitTotalQualifiedQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_ProcessSubUnitTotalQualifiedQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ProcessSubUnitTotalReportQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_ProcessSubUnitTotalReportQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ProcessSubUnitTotalUnQualifiedQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_ProcessSubUnitTotalUnQualifiedQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ProductDetailLimited {
            get {
                return ResourceManager.GetString("MP_Exceed_ProductDetailLimited", resourceCulture);
            }
        }
        
        public static string MP_Exceed_ProductReceiveVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_ProductReceiveVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_QualityArrivalReturnVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_QualityArrivalReturnVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_QualityArrivalVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_QualityArrivalVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_TotalDispatchingQuantityManufactureOrderProcess {
            get {
                return ResourceManager.GetString("MP_Exceed_TotalDispatchingQuantityManufactureOrderProcess", resourceCulture);
            }
        }
        
        public static string MP_Exceed_TotalDispatchingQuantitySubUnitManufactureOrderProcess {
            get {
                return ResourceManager.GetString("MP_Exceed_TotalDispatchingQuantitySubUnitManufactureOrderProcess", resourceCulture);
            }
        }
        
        public static string MP_Exceed_TotalInspectionReturnedQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_TotalInspectionReturnedQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_TotalInspectionScrapQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_TotalInspectionScrapQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_TotalQualifiedQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_TotalQualifiedQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_TotalReportQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_TotalReportQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_Exceed_TotalUnQualifiedQuantityManufactureReportVoucher {
            get {
                return ResourceManager.GetString("MP_Exceed_TotalUnQualifiedQuantityManufactureReportVoucher", resourceCulture);
            }
        }
        
        public static string MP_GenerateSetting {
            get {
                return ResourceManager.GetString("MP_GenerateSetting", resourceCulture);
            }
        }
        
        public static string MP_GenerateVoucher {
            get {
                return ResourceManager.GetString("MP_GenerateVoucher", resourceCulture);
            }
        }
        
        public static string MP_GenerateVoucher_AllowNone_Exception {
            get {
                return ResourceManager.GetString("MP_GenerateVoucher_AllowNone_Exception", resourceCulture);
            }
        }
        
        public static string MP_GenerateVoucher_AllowZero_Exception {
            get {
                return ResourceManager.GetString("MP_GenerateVoucher_AllowZero_Exception", resourceCulture);
            }
        }
        
        public static string MP_GenerateVoucher_Default_Exception {
            get {
                return ResourceManager.GetString("MP_GenerateVoucher_Default_Exception", resourceCulture);
            }
        }
        
        public static string MP_GenerateVoucher_MaxLength_Exception {
            get {
                return ResourceManager.GetString("MP_GenerateVoucher_MaxLength_Exception", resourceCulture);
            }
        }
        
        public static string MP_GenerateVoucherRule {
            get {
                return ResourceManager.GetString("MP_GenerateVoucherRule", resourceCulture);
            }
        }
        
        public static string MP_HighestPriceTitle {
            get {
                return ResourceManager.GetString("MP_HighestPriceTitle", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00001 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00001", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00002 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00002", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00003 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00003", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00004 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00004", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00005 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00005", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00006 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00006", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00007 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00007", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00008 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00008", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00009 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00009", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00010 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00010", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00011 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00011", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00012 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00012", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_00020 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_00020", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_ReferenceHistoryData {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_ReferenceHistoryData", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_SelectIntendSaleOrder {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_SelectIntendSaleOrder", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_SelectIntendSaleOrder_00001 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_SelectIntendSaleOrder_00001", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_SelectIntendSaleOrderDetailList {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_SelectIntendSaleOrderDetailList", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_SelectIntendSaleOrderList {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_SelectIntendSaleOrderList", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrder_SelectIntendSaleOrderTitle {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrder_SelectIntendSaleOrderTitle", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrderDetailRpt_00001 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrderDetailRpt_00001", resourceCulture);
            }
        }
        
        public static string MP_IntendSaleOrderSumRpt_00001 {
            get {
                return ResourceManager.GetString("MP_IntendSaleOrderSumRpt_00001", resourceCulture);
            }
        }
        
        public static string MP_IsExecuted {
            get {
                return ResourceManager.GetString("MP_IsExecuted", resourceCulture);
            }
        }
        
        public static string MP_KittingShortAnalysis_UnAduitBom {
            get {
                return ResourceManager.GetString("MP_KittingShortAnalysis_UnAduitBom", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00001 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00001", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00002 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00002", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00003 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00003", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00004 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00004", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00005 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00005", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00006 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00006", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00007 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00007", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00008 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00008", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00009 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00009", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00010 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00010", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00011 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00011", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00012 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00012", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00013 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00013", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00014 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00014", resourceCulture);
            }
        }
        
        public static string MP_ManufactureCostVoucher_00015 {
            get {
                return ResourceManager.GetString("MP_ManufactureCostVoucher_00015", resourceCulture);
            }
        }
        
        public static string MP_ManufactureDailyReport_00001 {
            get {
                return ResourceManager.GetString("MP_ManufactureDailyReport_00001", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00001 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00001", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00002 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00002", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00003 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00003", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00004 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00004", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00004_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00004_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00005 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00005", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00006 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00006", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00007 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00007", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00007_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00007_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00008 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00008", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00008_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00008_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00009 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00009", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00009_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00009_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00010 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00010", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00010_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00010_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00011 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00011", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00012 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00012", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00013 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00013", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00013_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00013_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00014 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00014", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00014_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00014_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00015 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00015", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00015_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00015_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00015_New2 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00015_New2", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00016 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00016", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00016_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00016_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00017 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00017", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00018 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00018", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00019 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00019", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00020 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00020", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00021 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00021", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00022 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00022", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00023 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00023", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00023_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00023_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00024 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00024", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00024_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00024_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00025 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00025", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00026 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00026", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00027 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00027", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00028 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00028", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00029 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00029", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00030 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00030", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00031 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00031", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00032 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00032", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00033 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00033", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00034 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00034", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00035 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00035", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00036 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00036", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00037 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00037", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00038 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00038", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00039 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00039", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00040 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00040", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00041 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00041", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00042 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00042", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00043 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00043", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00044 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00044", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00045 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00045", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00046 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00046", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00047 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00047", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00048 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00048", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00049 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00049", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00050 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00050", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00051 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00051", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00051_New {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00051_New", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00051_New2 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00051_New2", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00052 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00052", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00053 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00053", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00054 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00054", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00055 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00055", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_00056 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_00056", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_CheckIsCarriedForwardIn {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_CheckIsCarriedForwardIn", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_CheckIsTerminalProcess {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_CheckIsTerminalProcess", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_HasNoBomForAutoGenerateST {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_HasNoBomForAutoGenerateST", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_MaterialControlForSmartWork03 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_MaterialControlForSmartWork03", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_NoDetails {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_NoDetails", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_Select {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_Select", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_SelectManufactureOrder {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_SelectManufactureOrder", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_SelectManufactureOrderDetail {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_SelectManufactureOrderDetail", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_SelectManufactureOrderMaterialDetail {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_SelectManufactureOrderMaterialDetail", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_SelectManufactureOrderWorkingProcedureDetail {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_SelectManufactureOrderWorkingProcedureDetail", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrder_Voucher_IsReadOnly {
            get {
                return ResourceManager.GetString("MP_ManufactureOrder_Voucher_IsReadOnly", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrderMaterialClose_001 {
            get {
                return ResourceManager.GetString("MP_ManufactureOrderMaterialClose_001", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrderProcess_Delete {
            get {
                return ResourceManager.GetString("MP_ManufactureOrderProcess_Delete", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrderProcess_QuantityChange {
            get {
                return ResourceManager.GetString("MP_ManufactureOrderProcess_QuantityChange", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrderValidateBomForSaleDelivery {
            get {
                return ResourceManager.GetString("MP_ManufactureOrderValidateBomForSaleDelivery", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrderValidateBomForSaleDelivery_Row {
            get {
                return ResourceManager.GetString("MP_ManufactureOrderValidateBomForSaleDelivery_Row", resourceCulture);
            }
        }
        
        public static string MP_ManufactureOrderValidateRepeatItems {
            get {
                return ResourceManager.GetString("MP_ManufactureOrderValidateRepeatItems", resourceCulture);
            }
        }
        
        public static string MP_ManufactureQualifiedQuantityValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureQualifiedQuantityValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateProcessTransfer00 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateProcessTransfer00", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateProcessTransfer01 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateProcessTransfer01", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateProcessTransfer02 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateProcessTransfer02", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateProductReceive00 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateProductReceive00", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateProductReceive01 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateProductReceive01", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateProductReceive02 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateProductReceive02", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityFirstArrival00 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityFirstArrival00", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityFirstArrival01 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityFirstArrival01", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityFirstArrival02 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityFirstArrival02", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityProcessArrival00 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityProcessArrival00", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityProcessArrival01 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityProcessArrival01", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityProcessArrival02 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityProcessArrival02", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityProductArrival00 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityProductArrival00", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityProductArrival01 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityProductArrival01", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_AutoGenerateQualityProductArrival02 {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_AutoGenerateQualityProductArrival02", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_BarCodeNotExist {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_BarCodeNotExist", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_BatchCheckSerialNumberAndUnQualifiedQuantity {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_BatchCheckSerialNumberAndUnQualifiedQuantity", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_CheckIsCarriedForwardIn {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_CheckIsCarriedForwardIn", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_CheckIsTerminalProcess {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_CheckIsTerminalProcess", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_CheckSourceQuality {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_CheckSourceQuality", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_HasVoucherData {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_HasVoucherData", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_PersonAndTeamPersonNotNull {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_PersonAndTeamPersonNotNull", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_PersonNotNull {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_PersonNotNull", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReport_WorkShopNotNull {
            get {
                return ResourceManager.GetString("MP_ManufactureReport_WorkShopNotNull", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportAmountLabourPriceNotMatch {
            get {
                return ResourceManager.GetString("MP_ManufactureReportAmountLabourPriceNotMatch", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportAutoGenerateMBMessage {
            get {
                return ResourceManager.GetString("MP_ManufactureReportAutoGenerateMBMessage", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportFirstQualityInspectionValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportFirstQualityInspectionValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportFromManufactureOrderBeforeStartDispatching {
            get {
                return ResourceManager.GetString("MP_ManufactureReportFromManufactureOrderBeforeStartDispatching", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportGenerateDoc {
            get {
                return ResourceManager.GetString("MP_ManufactureReportGenerateDoc", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportHourWageLabourTimeValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportHourWageLabourTimeValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportIsAutoGenerate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportIsAutoGenerate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportLabourTimeValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportLabourTimeValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportMultiInspectionReturnReasonValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportMultiInspectionReturnReasonValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportMultiScrapReasonValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportMultiScrapReasonValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportOutSourceMultiCurrencyPriceValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportOutSourceMultiCurrencyPriceValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportOutSourcePartnerValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportOutSourcePartnerValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportOutSourcePriceValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportOutSourcePriceValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportPersonValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportPersonValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportPieceworkBasisValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportPieceworkBasisValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportProcessFinishDateValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportProcessFinishDateValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportProcessStartDateValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportProcessStartDateValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportProcessSubUnitQuantityValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportProcessSubUnitQuantityValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportQualityProcessArrivalValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportQualityProcessArrivalValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportQuantityControl {
            get {
                return ResourceManager.GetString("MP_ManufactureReportQuantityControl", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportQuantityControlByTransfer {
            get {
                return ResourceManager.GetString("MP_ManufactureReportQuantityControlByTransfer", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportQuantityControlByTransfer_CurrentProcess {
            get {
                return ResourceManager.GetString("MP_ManufactureReportQuantityControlByTransfer_CurrentProcess", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportQuantityControlByTransfer_CurrentProcess02 {
            get {
                return ResourceManager.GetString("MP_ManufactureReportQuantityControlByTransfer_CurrentProcess02", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportQuantityControlByTransfer_CurrentProcess03 {
            get {
                return ResourceManager.GetString("MP_ManufactureReportQuantityControlByTransfer_CurrentProcess03", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportQuantityControlMain {
            get {
                return ResourceManager.GetString("MP_ManufactureReportQuantityControlMain", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportQuantityValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportQuantityValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportReportQuantityValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportReportQuantityValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportSelectValidate001 {
            get {
                return ResourceManager.GetString("MP_ManufactureReportSelectValidate001", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportSelectValidate002 {
            get {
                return ResourceManager.GetString("MP_ManufactureReportSelectValidate002", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportSinglePersonValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportSinglePersonValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportStandardTimeValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportStandardTimeValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportStartDateFinishDateValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportStartDateFinishDateValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportTeamPersonDistributionByQuantityValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportTeamPersonDistributionByQuantityValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportTeamPersonDistributionRateValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportTeamPersonDistributionRateValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportTeamPersonValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportTeamPersonValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportToProcessTransferAudit {
            get {
                return ResourceManager.GetString("MP_ManufactureReportToProcessTransferAudit", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportToProductReceiveAudit {
            get {
                return ResourceManager.GetString("MP_ManufactureReportToProductReceiveAudit", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportToProductReceiveQualityArrivalAudit {
            get {
                return ResourceManager.GetString("MP_ManufactureReportToProductReceiveQualityArrivalAudit", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportToQualityArrivalAudit {
            get {
                return ResourceManager.GetString("MP_ManufactureReportToQualityArrivalAudit", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportUnAudit {
            get {
                return ResourceManager.GetString("MP_ManufactureReportUnAudit", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportUpdateBackQuantityExceedValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportUpdateBackQuantityExceedValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportUpdateBackQuantityExceedValidate2 {
            get {
                return ResourceManager.GetString("MP_ManufactureReportUpdateBackQuantityExceedValidate2", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportUpdateBackValidate001 {
            get {
                return ResourceManager.GetString("MP_ManufactureReportUpdateBackValidate001", resourceCulture);
            }
        }
        
        public static string MP_ManufactureReportVoucherDateValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureReportVoucherDateValidate", resourceCulture);
            }
        }
        
        public static string MP_ManufactureUnQualifiedQuantityValidate {
            get {
                return ResourceManager.GetString("MP_ManufactureUnQualifiedQuantityValidate", resourceCulture);
            }
        }
        
        public static string MP_MaterialExceedWarning {
            get {
                return ResourceManager.GetString("MP_MaterialExceedWarning", resourceCulture);
            }
        }
        
        public static string MP_Mip_00001 {
            get {
                return ResourceManager.GetString("MP_Mip_00001", resourceCulture);
            }
        }
        
        public static string MP_Mip_00002 {
            get {
                return ResourceManager.GetString("MP_Mip_00002", resourceCulture);
            }
        }
        
        public static string MP_Mip_00003 {
            get {
                return ResourceManager.GetString("MP_Mip_00003", resourceCulture);
            }
        }
        
        public static string MP_Mip_00004 {
            get {
                return ResourceManager.GetString("MP_Mip_00004", resourceCulture);
            }
        }
        
        public static string MP_Mip_00005 {
            get {
                return ResourceManager.GetString("MP_Mip_00005", resourceCulture);
            }
        }
        
        public static string MP_Mip_00006 {
            get {
                return ResourceManager.GetString("MP_Mip_00006", resourceCulture);
            }
        }
        
        public static string MP_Mip_00007 {
            get {
                return ResourceManager.GetString("MP_Mip_00007", resourceCulture);
            }
        }
        
        public static string MP_Mip_00008 {
            get {
                return ResourceManager.GetString("MP_Mip_00008", resourceCulture);
            }
        }
        
        public static string MP_Mip_00009 {
            get {
                return ResourceManager.GetString("MP_Mip_00009", resourceCulture);
            }
        }
        
        public static string MP_Mip_00010 {
            get {
                return ResourceManager.GetString("MP_Mip_00010", resourceCulture);
            }
        }
        
        public static string MP_Mip_00011 {
            get {
                return ResourceManager.GetString("MP_Mip_00011", resourceCulture);
            }
        }
        
        public static string MP_MIP_BtnColumnSet {
            get {
                return ResourceManager.GetString("MP_MIP_BtnColumnSet", resourceCulture);
            }
        }
        
        public static string MP_MIP_BtnExport {
            get {
                return ResourceManager.GetString("MP_MIP_BtnExport", resourceCulture);
            }
        }
        
        public static string MP_MIP_BtnInProductionType {
            get {
                return ResourceManager.GetString("MP_MIP_BtnInProductionType", resourceCulture);
            }
        }
        
        public static string MP_MIP_BtnRuleSet {
            get {
                return ResourceManager.GetString("MP_MIP_BtnRuleSet", resourceCulture);
            }
        }
        
        public static string MP_MIP_BtnShowResult {
            get {
                return ResourceManager.GetString("MP_MIP_BtnShowResult", resourceCulture);
            }
        }
        
        public static string MP_MIP_BtnSplitLine {
            get {
                return ResourceManager.GetString("MP_MIP_BtnSplitLine", resourceCulture);
            }
        }
        
        public static string MP_Mip_ErrorList {
            get {
                return ResourceManager.GetString("MP_Mip_ErrorList", resourceCulture);
            }
        }
        
        public static string MP_Mip_LblInProductionLevel {
            get {
                return ResourceManager.GetString("MP_Mip_LblInProductionLevel", resourceCulture);
            }
        }
        
        public static string MP_Mip_LblInProductionType {
            get {
                return ResourceManager.GetString("MP_Mip_LblInProductionType", resourceCulture);
            }
        }
        
        public static string MP_MipMultiSourceVoucher {
            get {
                return ResourceManager.GetString("MP_MipMultiSourceVoucher", resourceCulture);
            }
        }
        
        public static string MP_MipMutiInputTips {
            get {
                return ResourceManager.GetString("MP_MipMutiInputTips", resourceCulture);
            }
        }
        
        public static string MP_MipRuleTips {
            get {
                return ResourceManager.GetString("MP_MipRuleTips", resourceCulture);
            }
        }
        
        public static string MP_MipRuleTips_1 {
            get {
                return ResourceManager.GetString("MP_MipRuleTips_1", resourceCulture);
            }
        }
        
        public static string MP_MipRuleTips_2 {
            get {
                return ResourceManager.GetString("MP_MipRuleTips_2", resourceCulture);
            }
        }
        
        public static string MP_MipRuleTips_3 {
            get {
                return ResourceManager.GetString("MP_MipRuleTips_3", resourceCulture);
            }
        }
        
        public static string MP_MoCompleteWaring {
            get {
                return ResourceManager.GetString("MP_MoCompleteWaring", resourceCulture);
            }
        }
        
        public static string MP_MoreThenZero {
            get {
                return ResourceManager.GetString("MP_MoreThenZero", resourceCulture);
            }
        }
        
        public static string MP_MR10UpdateBackQuantityExceedValidate {
            get {
                return ResourceManager.GetString("MP_MR10UpdateBackQuantityExceedValidate", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00001 {
            get {
                return ResourceManager.GetString("MP_Mrp_00001", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00002 {
            get {
                return ResourceManager.GetString("MP_Mrp_00002", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00003 {
            get {
                return ResourceManager.GetString("MP_Mrp_00003", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00004 {
            get {
                return ResourceManager.GetString("MP_Mrp_00004", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00005 {
            get {
                return ResourceManager.GetString("MP_Mrp_00005", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00006 {
            get {
                return ResourceManager.GetString("MP_Mrp_00006", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00007 {
            get {
                return ResourceManager.GetString("MP_Mrp_00007", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00008 {
            get {
                return ResourceManager.GetString("MP_Mrp_00008", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00009 {
            get {
                return ResourceManager.GetString("MP_Mrp_00009", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00010 {
            get {
                return ResourceManager.GetString("MP_Mrp_00010", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00011 {
            get {
                return ResourceManager.GetString("MP_Mrp_00011", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00012 {
            get {
                return ResourceManager.GetString("MP_Mrp_00012", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00013 {
            get {
                return ResourceManager.GetString("MP_Mrp_00013", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00014 {
            get {
                return ResourceManager.GetString("MP_Mrp_00014", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00015 {
            get {
                return ResourceManager.GetString("MP_Mrp_00015", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00016 {
            get {
                return ResourceManager.GetString("MP_Mrp_00016", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00017 {
            get {
                return ResourceManager.GetString("MP_Mrp_00017", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00018 {
            get {
                return ResourceManager.GetString("MP_Mrp_00018", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00019 {
            get {
                return ResourceManager.GetString("MP_Mrp_00019", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00020 {
            get {
                return ResourceManager.GetString("MP_Mrp_00020", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00021 {
            get {
                return ResourceManager.GetString("MP_Mrp_00021", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00022 {
            get {
                return ResourceManager.GetString("MP_Mrp_00022", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00023 {
            get {
                return ResourceManager.GetString("MP_Mrp_00023", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00024 {
            get {
                return ResourceManager.GetString("MP_Mrp_00024", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00025 {
            get {
                return ResourceManager.GetString("MP_Mrp_00025", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00026 {
            get {
                return ResourceManager.GetString("MP_Mrp_00026", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00027 {
            get {
                return ResourceManager.GetString("MP_Mrp_00027", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00028 {
            get {
                return ResourceManager.GetString("MP_Mrp_00028", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00029 {
            get {
                return ResourceManager.GetString("MP_Mrp_00029", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00030 {
            get {
                return ResourceManager.GetString("MP_Mrp_00030", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00031 {
            get {
                return ResourceManager.GetString("MP_Mrp_00031", resourceCulture);
            }
        }
        
        public static string MP_Mrp_00032 {
            get {
                return ResourceManager.GetString("MP_Mrp_00032", resourceCulture);
            }
        }
        
        public static string MP_MrpMutiInputTips {
            get {
                return ResourceManager.GetString("MP_MrpMutiInputTips", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00001 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00001", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00002 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00002", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00003 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00003", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00004 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00004", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00005 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00005", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00006 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00006", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00007 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00007", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00008 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00008", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00009 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00009", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00010 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00010", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00011 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00011", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00012 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00012", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00013 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00013", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00014 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00014", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00015 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00015", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00016 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00016", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00017 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00017", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_00018 {
            get {
                return ResourceManager.GetString("MP_MrpPra_00018", resourceCulture);
            }
        }
        
        public static string MP_MRPPRA_FromESaleOrder {
            get {
                return ResourceManager.GetString("MP_MRPPRA_FromESaleOrder", resourceCulture);
            }
        }
        
        public static string MP_MRPPRA_FromIntend_SaleOrder {
            get {
                return ResourceManager.GetString("MP_MRPPRA_FromIntend_SaleOrder", resourceCulture);
            }
        }
        
        public static string MP_MRPPRA_FromIntend_SaleOrder_1 {
            get {
                return ResourceManager.GetString("MP_MRPPRA_FromIntend_SaleOrder_1", resourceCulture);
            }
        }
        
        public static string MP_MRPPRA_FromManufacturer {
            get {
                return ResourceManager.GetString("MP_MRPPRA_FromManufacturer", resourceCulture);
            }
        }
        
        public static string MP_MRPPRA_FromSaleOrder {
            get {
                return ResourceManager.GetString("MP_MRPPRA_FromSaleOrder", resourceCulture);
            }
        }
        
        public static string MP_MRPPRA_FromSaleOrder_Stock {
            get {
                return ResourceManager.GetString("MP_MRPPRA_FromSaleOrder_Stock", resourceCulture);
            }
        }
        
        public static string MP_MRPPRA_SourceTypeExplain {
            get {
                return ResourceManager.GetString("MP_MRPPRA_SourceTypeExplain", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_ToPurchaseOrderTitle {
            get {
                return ResourceManager.GetString("MP_MrpPra_ToPurchaseOrderTitle", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_ToPurRequisitionTitle {
            get {
                return ResourceManager.GetString("MP_MrpPra_ToPurRequisitionTitle", resourceCulture);
            }
        }
        
        public static string MP_MrpPra_UnAuditSubstitute {
            get {
                return ResourceManager.GetString("MP_MrpPra_UnAuditSubstitute", resourceCulture);
            }
        }
        
        public static string MP_MrpPraConvertToDestinationErrorMessage1 {
            get {
                return ResourceManager.GetString("MP_MrpPraConvertToDestinationErrorMessage1", resourceCulture);
            }
        }
        
        public static string MP_MrpPraErrorMessage {
            get {
                return ResourceManager.GetString("MP_MrpPraErrorMessage", resourceCulture);
            }
        }
        
        public static string MP_MrpPraMultiSaleOrders {
            get {
                return ResourceManager.GetString("MP_MrpPraMultiSaleOrders", resourceCulture);
            }
        }
        
        public static string MP_MrpPraRuleTipTitle {
            get {
                return ResourceManager.GetString("MP_MrpPraRuleTipTitle", resourceCulture);
            }
        }
        
        public static string MP_MrpPraRuleTitle {
            get {
                return ResourceManager.GetString("MP_MrpPraRuleTitle", resourceCulture);
            }
        }
        
        public static string MP_MrpSuggestion_00001 {
            get {
                return ResourceManager.GetString("MP_MrpSuggestion_00001", resourceCulture);
            }
        }
        
        public static string MP_MrpSuggestion_00002 {
            get {
                return ResourceManager.GetString("MP_MrpSuggestion_00002", resourceCulture);
            }
        }
        
        public static string MP_MrpSuggestion_00003 {
            get {
                return ResourceManager.GetString("MP_MrpSuggestion_00003", resourceCulture);
            }
        }
        
        public static string MP_MrpSuggestion_00004 {
            get {
                return ResourceManager.GetString("MP_MrpSuggestion_00004", resourceCulture);
            }
        }
        
        public static string MP_MrpSuggestion_00005 {
            get {
                return ResourceManager.GetString("MP_MrpSuggestion_00005", resourceCulture);
            }
        }
        
        public static string MP_MrpVoucher_00001 {
            get {
                return ResourceManager.GetString("MP_MrpVoucher_00001", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnCancelCost {
            get {
                return ResourceManager.GetString("MP_Nav_btnCancelCost", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnCheck {
            get {
                return ResourceManager.GetString("MP_Nav_btnCheck", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnCheckReport {
            get {
                return ResourceManager.GetString("MP_Nav_btnCheckReport", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnClear {
            get {
                return ResourceManager.GetString("MP_Nav_btnClear", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnClearBom {
            get {
                return ResourceManager.GetString("MP_Nav_btnClearBom", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnColumn {
            get {
                return ResourceManager.GetString("MP_Nav_btnColumn", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnContinueProduct {
            get {
                return ResourceManager.GetString("MP_Nav_btnContinueProduct", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnCost {
            get {
                return ResourceManager.GetString("MP_Nav_btnCost", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnDistill {
            get {
                return ResourceManager.GetString("MP_Nav_btnDistill", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnFinish {
            get {
                return ResourceManager.GetString("MP_Nav_btnFinish", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnIntendOrder {
            get {
                return ResourceManager.GetString("MP_Nav_btnIntendOrder", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnManufacturer {
            get {
                return ResourceManager.GetString("MP_Nav_btnManufacturer", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnNewProduct {
            get {
                return ResourceManager.GetString("MP_Nav_btnNewProduct", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnNext {
            get {
                return ResourceManager.GetString("MP_Nav_btnNext", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnOutSource {
            get {
                return ResourceManager.GetString("MP_Nav_btnOutSource", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnPrev {
            get {
                return ResourceManager.GetString("MP_Nav_btnPrev", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnRunPraSet {
            get {
                return ResourceManager.GetString("MP_Nav_btnRunPraSet", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnSaleOrder {
            get {
                return ResourceManager.GetString("MP_Nav_btnSaleOrder", resourceCulture);
            }
        }
        
        public static string MP_Nav_btnStockRequest {
            get {
                return ResourceManager.GetString("MP_Nav_btnStockRequest", resourceCulture);
            }
        }
        
        public static string MP_Nav_chkAllocationType {
            get {
                return ResourceManager.GetString("MP_Nav_chkAllocationType", resourceCulture);
            }
        }
        
        public static string MP_Nav_chkAudit {
            get {
                return ResourceManager.GetString("MP_Nav_chkAudit", resourceCulture);
            }
        }
        
        public static string MP_Nav_chkCostBom {
            get {
                return ResourceManager.GetString("MP_Nav_chkCostBom", resourceCulture);
            }
        }
        
        public static string MP_Nav_chkVoucher {
            get {
                return ResourceManager.GetString("MP_Nav_chkVoucher", resourceCulture);
            }
        }
        
        public static string MP_Nav_labelCheckResult {
            get {
                return ResourceManager.GetString("MP_Nav_labelCheckResult", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step1 {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step1", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step1Guide {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step1Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step1Tips {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step1Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step2 {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step2", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step2Guide {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step2Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step2Tips {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step2Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step3 {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step3", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step3Guide {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step3Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step3Tips {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step3Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step4 {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step4", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step4Guide {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step4Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_ManufactureCostVoucher_Step4Tips {
            get {
                return ResourceManager.GetString("MP_Nav_ManufactureCostVoucher_Step4Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mip_Step1_Item1 {
            get {
                return ResourceManager.GetString("MP_Nav_Mip_Step1_Item1", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mip_Step1_Item2 {
            get {
                return ResourceManager.GetString("MP_Nav_Mip_Step1_Item2", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mip_Step1_Item3 {
            get {
                return ResourceManager.GetString("MP_Nav_Mip_Step1_Item3", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mip_Step1_Item4 {
            get {
                return ResourceManager.GetString("MP_Nav_Mip_Step1_Item4", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mip_Step1_Item5 {
            get {
                return ResourceManager.GetString("MP_Nav_Mip_Step1_Item5", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mip_Step1_Item6 {
            get {
                return ResourceManager.GetString("MP_Nav_Mip_Step1_Item6", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mip_Step2_Item1 {
            get {
                return ResourceManager.GetString("MP_Nav_Mip_Step2_Item1", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mip_Step2_Item2 {
            get {
                return ResourceManager.GetString("MP_Nav_Mip_Step2_Item2", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Step3_DistributeMessage {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Step3_DistributeMessage", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Step3_Item1 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Step3_Item1", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Step3_Item2 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Step3_Item2", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Step3_Item3 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Step3_Item3", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Step3_Item4 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Step3_Item4", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Step3_Item5 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Step3_Item5", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept1 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept1", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept1Guide {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept1Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept1Tips {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept1Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept2 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept2", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept2Guide {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept2Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept2Tips {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept2Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept3Guide {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept3Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept3Tips {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept3Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept4_Item1 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept4_Item1", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept4_Item2 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept4_Item2", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept4_Item3 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept4_Item3", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept4_Item4 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept4_Item4", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept4_Item5 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept4_Item5", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept4_Item6 {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept4_Item6", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept4Guide {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept4Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Stept4Tips {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Stept4Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Mrp_Title {
            get {
                return ResourceManager.GetString("MP_Nav_Mrp_Title", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept1 {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept1", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept1Guide {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept1Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept1Tips {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept1Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept2 {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept2", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept2Guide {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept2Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept2Tips {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept2Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept3 {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept3", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept3Guide {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept3Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Stept3Tips {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Stept3Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_MultiIntoProduction_Title {
            get {
                return ResourceManager.GetString("MP_Nav_MultiIntoProduction_Title", resourceCulture);
            }
        }
        
        public static string MP_Nav_panelMayCheck {
            get {
                return ResourceManager.GetString("MP_Nav_panelMayCheck", resourceCulture);
            }
        }
        
        public static string MP_Nav_panelMustCheck {
            get {
                return ResourceManager.GetString("MP_Nav_panelMustCheck", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept0 {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept0", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept1 {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept1", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept1Guide {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept1Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept1Tips {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept1Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept2 {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept2", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept2Guide {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept2Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept2Tips {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept2Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept3 {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept3", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept3Guide {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept3Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept3Tips {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept3Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept4 {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept4", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept4Guide {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept4Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Stept4Tips {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Stept4Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_Pra_Title {
            get {
                return ResourceManager.GetString("MP_Nav_Pra_Title", resourceCulture);
            }
        }
        
        public static string MP_Nav_PraTitle {
            get {
                return ResourceManager.GetString("MP_Nav_PraTitle", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Step1Tips {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Step1Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Step2Tips {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Step2Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Step3Tips {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Step3Tips", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Stept1 {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Stept1", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Stept1Guide {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Stept1Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Stept2 {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Stept2", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Stept2Guide {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Stept2Guide", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Stept3 {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Stept3", resourceCulture);
            }
        }
        
        public static string MP_Nav_ProductTool_Stept3Guide {
            get {
                return ResourceManager.GetString("MP_Nav_ProductTool_Stept3Guide", resourceCulture);
            }
        }
        
        public static string MP_NoAuthForMip {
            get {
                return ResourceManager.GetString("MP_NoAuthForMip", resourceCulture);
            }
        }
        
        public static string MP_NotNull {
            get {
                return ResourceManager.GetString("MP_NotNull", resourceCulture);
            }
        }
        
        public static string MP_OpenAPIMessage {
            get {
                return ResourceManager.GetString("MP_OpenAPIMessage", resourceCulture);
            }
        }
        
        public static string MP_OpenFailed {
            get {
                return ResourceManager.GetString("MP_OpenFailed", resourceCulture);
            }
        }
        
        public static string MP_OptionPage_Title1 {
            get {
                return ResourceManager.GetString("MP_OptionPage_Title1", resourceCulture);
            }
        }
        
        public static string MP_OptionPage_Title2 {
            get {
                return ResourceManager.GetString("MP_OptionPage_Title2", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00001 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00001", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00002 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00002", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00003 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00003", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00004 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00004", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00005 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00005", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00006 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00006", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00007 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00007", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00008 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00008", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00009 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00009", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00010 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00010", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00011 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00011", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00012 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00012", resourceCulture);
            }
        }
        
        public static string MP_OrigManufactureCostVoucher_00013 {
            get {
                return ResourceManager.GetString("MP_OrigManufactureCostVoucher_00013", resourceCulture);
            }
        }
        
        public static string MP_PRA_MPMRPValidatorForMRP {
            get {
                return ResourceManager.GetString("MP_PRA_MPMRPValidatorForMRP", resourceCulture);
            }
        }
        
        public static string MP_PRA_MPPSValidatorForPRA {
            get {
                return ResourceManager.GetString("MP_PRA_MPPSValidatorForPRA", resourceCulture);
            }
        }
        
        public static string MP_PraGeneratePurchaseOrderRuleByBom {
            get {
                return ResourceManager.GetString("MP_PraGeneratePurchaseOrderRuleByBom", resourceCulture);
            }
        }
        
        public static string MP_PraGeneratePurchaseOrderRuleByNoBom {
            get {
                return ResourceManager.GetString("MP_PraGeneratePurchaseOrderRuleByNoBom", resourceCulture);
            }
        }
        
        public static string MP_PraGeneratePurchaseOrderSetting {
            get {
                return ResourceManager.GetString("MP_PraGeneratePurchaseOrderSetting", resourceCulture);
            }
        }
        
        public static string MP_PraGeneratePurchaseRequisitionRule {
            get {
                return ResourceManager.GetString("MP_PraGeneratePurchaseRequisitionRule", resourceCulture);
            }
        }
        
        public static string MP_PraGenerateRequisitionSetting {
            get {
                return ResourceManager.GetString("MP_PraGenerateRequisitionSetting", resourceCulture);
            }
        }
        
        public static string MP_PraVoucher_00001 {
            get {
                return ResourceManager.GetString("MP_PraVoucher_00001", resourceCulture);
            }
        }
        
        public static string MP_PraVoucher_00002 {
            get {
                return ResourceManager.GetString("MP_PraVoucher_00002", resourceCulture);
            }
        }
        
        public static string MP_PraVoucher_00003 {
            get {
                return ResourceManager.GetString("MP_PraVoucher_00003", resourceCulture);
            }
        }
        
        public static string MP_Process_EndProcessCannotNeedTransfer {
            get {
                return ResourceManager.GetString("MP_Process_EndProcessCannotNeedTransfer", resourceCulture);
            }
        }
        
        public static string MP_Process_VendorUnAuditedTips {
            get {
                return ResourceManager.GetString("MP_Process_VendorUnAuditedTips", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnBatchEdit {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnBatchEdit", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnColumn {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnColumn", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnGenRule {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnGenRule", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnIntendOrder {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnIntendOrder", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnInto {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnInto", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnListPrint {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnListPrint", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnPrintPreview {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnPrintPreview", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnPrintSetting {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnPrintSetting", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnProduceToolSetting {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnProduceToolSetting", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnSaleOrder {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnSaleOrder", resourceCulture);
            }
        }
        
        public static string MP_PT_Nav_btnVoucherPrint {
            get {
                return ResourceManager.GetString("MP_PT_Nav_btnVoucherPrint", resourceCulture);
            }
        }
        
        public static string MP_PT_SEL_00001 {
            get {
                return ResourceManager.GetString("MP_PT_SEL_00001", resourceCulture);
            }
        }
        
        public static string MP_PT_SEL_error {
            get {
                return ResourceManager.GetString("MP_PT_SEL_error", resourceCulture);
            }
        }
        
        public static string MP_QM16UpdateBackQuantityReturnExceedValidate {
            get {
                return ResourceManager.GetString("MP_QM16UpdateBackQuantityReturnExceedValidate", resourceCulture);
            }
        }
        
        public static string MP_QM16UpdateBackQuantityReturnExceedValidateForTransfer {
            get {
                return ResourceManager.GetString("MP_QM16UpdateBackQuantityReturnExceedValidateForTransfer", resourceCulture);
            }
        }
        
        public static string MP_QualityInspectVoucherRelated {
            get {
                return ResourceManager.GetString("MP_QualityInspectVoucherRelated", resourceCulture);
            }
        }
        
        public static string MP_QuantityCheckError {
            get {
                return ResourceManager.GetString("MP_QuantityCheckError", resourceCulture);
            }
        }
        
        public static string MP_ReCostAssessForCostAllocationCheckPZ {
            get {
                return ResourceManager.GetString("MP_ReCostAssessForCostAllocationCheckPZ", resourceCulture);
            }
        }
        
        public static string MP_Report_ManufactureOrderTrace_ProductType {
            get {
                return ResourceManager.GetString("MP_Report_ManufactureOrderTrace_ProductType", resourceCulture);
            }
        }
        
        public static string MP_Report_ManufactureOrderTrace_SupplyVoucherType {
            get {
                return ResourceManager.GetString("MP_Report_ManufactureOrderTrace_SupplyVoucherType", resourceCulture);
            }
        }
        
        public static string MP_Report_ManufactureOrderTrace_TreeName {
            get {
                return ResourceManager.GetString("MP_Report_ManufactureOrderTrace_TreeName", resourceCulture);
            }
        }
        
        public static string MP_Report_ManufactureOrderTrace_VoucherType {
            get {
                return ResourceManager.GetString("MP_Report_ManufactureOrderTrace_VoucherType", resourceCulture);
            }
        }
        
        public static string MP_SelectManufactureReport_TabTitle00001 {
            get {
                return ResourceManager.GetString("MP_SelectManufactureReport_TabTitle00001", resourceCulture);
            }
        }
        
        public static string MP_SelectManufactureReport_TabTitle00002 {
            get {
                return ResourceManager.GetString("MP_SelectManufactureReport_TabTitle00002", resourceCulture);
            }
        }
        
        public static string MP_SplitTitle {
            get {
                return ResourceManager.GetString("MP_SplitTitle", resourceCulture);
            }
        }
        
        public static string MP_UA_00001 {
            get {
                return ResourceManager.GetString("MP_UA_00001", resourceCulture);
            }
        }
        
        public static string MP_UA_00002 {
            get {
                return ResourceManager.GetString("MP_UA_00002", resourceCulture);
            }
        }
        
        public static string MP_UA_00003 {
            get {
                return ResourceManager.GetString("MP_UA_00003", resourceCulture);
            }
        }
        
        public static string MP_UA_00004 {
            get {
                return ResourceManager.GetString("MP_UA_00004", resourceCulture);
            }
        }
        
        public static string MP_UA_00005 {
            get {
                return ResourceManager.GetString("MP_UA_00005", resourceCulture);
            }
        }
        
        public static string MP_UA_00006 {
            get {
                return ResourceManager.GetString("MP_UA_00006", resourceCulture);
            }
        }
        
        public static string MP_UA_00007 {
            get {
                return ResourceManager.GetString("MP_UA_00007", resourceCulture);
            }
        }
        
        public static string MP_UA_00008 {
            get {
                return ResourceManager.GetString("MP_UA_00008", resourceCulture);
            }
        }
        
        public static string MP_UA_00009 {
            get {
                return ResourceManager.GetString("MP_UA_00009", resourceCulture);
            }
        }
        
        public static string MP_UA_00010 {
            get {
                return ResourceManager.GetString("MP_UA_00010", resourceCulture);
            }
        }
        
        public static string MP_UA_00011 {
            get {
                return ResourceManager.GetString("MP_UA_00011", resourceCulture);
            }
        }
        
        public static string MP_UA_00012 {
            get {
                return ResourceManager.GetString("MP_UA_00012", resourceCulture);
            }
        }
        
        public static string MP_UA_00013 {
            get {
                return ResourceManager.GetString("MP_UA_00013", resourceCulture);
            }
        }
        
        public static string MP_UA_00014 {
            get {
                return ResourceManager.GetString("MP_UA_00014", resourceCulture);
            }
        }
        
        public static string MP_UA_00015 {
            get {
                return ResourceManager.GetString("MP_UA_00015", resourceCulture);
            }
        }
        
        public static string MP_UA_00016 {
            get {
                return ResourceManager.GetString("MP_UA_00016", resourceCulture);
            }
        }
        
        public static string MP_UA_00017 {
            get {
                return ResourceManager.GetString("MP_UA_00017", resourceCulture);
            }
        }
        
        public static string MP_UA_00018 {
            get {
                return ResourceManager.GetString("MP_UA_00018", resourceCulture);
            }
        }
        
        public static string MP_UA_00019 {
            get {
                return ResourceManager.GetString("MP_UA_00019", resourceCulture);
            }
        }
        
        public static string MP_UA_00020 {
            get {
                return ResourceManager.GetString("MP_UA_00020", resourceCulture);
            }
        }
        
        public static string MP_UA_00021 {
            get {
                return ResourceManager.GetString("MP_UA_00021", resourceCulture);
            }
        }
        
        public static string MP_UA_00022 {
            get {
                return ResourceManager.GetString("MP_UA_00022", resourceCulture);
            }
        }
        
        public static string MP_UA_00023 {
            get {
                return ResourceManager.GetString("MP_UA_00023", resourceCulture);
            }
        }
        
        public static string MP_UA_00024 {
            get {
                return ResourceManager.GetString("MP_UA_00024", resourceCulture);
            }
        }
        
        public static string MP_UA_00025 {
            get {
                return ResourceManager.GetString("MP_UA_00025", resourceCulture);
            }
        }
        
        public static string MP_UA_00026 {
            get {
                return ResourceManager.GetString("MP_UA_00026", resourceCulture);
            }
        }
        
        public static string MP_UA_00027 {
            get {
                return ResourceManager.GetString("MP_UA_00027", resourceCulture);
            }
        }
        
        public static string MP_UA_00028 {
            get {
                return ResourceManager.GetString("MP_UA_00028", resourceCulture);
            }
        }
        
        public static string MP_UA_00029 {
            get {
                return ResourceManager.GetString("MP_UA_00029", resourceCulture);
            }
        }
        
        public static string MP_UA_00030 {
            get {
                return ResourceManager.GetString("MP_UA_00030", resourceCulture);
            }
        }
        
        public static string MP_UA_00031 {
            get {
                return ResourceManager.GetString("MP_UA_00031", resourceCulture);
            }
        }
        
        public static string MP_UA_00032 {
            get {
                return ResourceManager.GetString("MP_UA_00032", resourceCulture);
            }
        }
        
        public static string MP_UA_00033 {
            get {
                return ResourceManager.GetString("MP_UA_00033", resourceCulture);
            }
        }
        
        public static string MP_UA_00034 {
            get {
                return ResourceManager.GetString("MP_UA_00034", resourceCulture);
            }
        }
        
        public static string MP_UA_00035 {
            get {
                return ResourceManager.GetString("MP_UA_00035", resourceCulture);
            }
        }
        
        public static string MP_UA_00036 {
            get {
                return ResourceManager.GetString("MP_UA_00036", resourceCulture);
            }
        }
        
        public static string MP_UA_00037 {
            get {
                return ResourceManager.GetString("MP_UA_00037", resourceCulture);
            }
        }
        
        public static string MP_UA_00038 {
            get {
                return ResourceManager.GetString("MP_UA_00038", resourceCulture);
            }
        }
        
        public static string MP_UA_00039 {
            get {
                return ResourceManager.GetString("MP_UA_00039", resourceCulture);
            }
        }
        
        public static string MP_UA_00040 {
            get {
                return ResourceManager.GetString("MP_UA_00040", resourceCulture);
            }
        }
        
        public static string MP_UA_00041 {
            get {
                return ResourceManager.GetString("MP_UA_00041", resourceCulture);
            }
        }
        
        public static string MP_UA_00042 {
            get {
                return ResourceManager.GetString("MP_UA_00042", resourceCulture);
            }
        }
        
        public static string MP_UA_00043 {
            get {
                return ResourceManager.GetString("MP_UA_00043", resourceCulture);
            }
        }
        
        public static string MP_UA_00044 {
            get {
                return ResourceManager.GetString("MP_UA_00044", resourceCulture);
            }
        }
        
        public static string MP_UA_00045 {
            get {
                return ResourceManager.GetString("MP_UA_00045", resourceCulture);
            }
        }
        
        public static string MP_UA_00046 {
            get {
                return ResourceManager.GetString("MP_UA_00046", resourceCulture);
            }
        }
        
        public static string MP_UA_00047 {
            get {
                return ResourceManager.GetString("MP_UA_00047", resourceCulture);
            }
        }
        
        public static string MP_UA_00048 {
            get {
                return ResourceManager.GetString("MP_UA_00048", resourceCulture);
            }
        }
        
        public static string MP_UA_00049 {
            get {
                return ResourceManager.GetString("MP_UA_00049", resourceCulture);
            }
        }
        
        public static string MP_UA_00050 {
            get {
                return ResourceManager.GetString("MP_UA_00050", resourceCulture);
            }
        }
        
        public static string MP_UA_00051 {
            get {
                return ResourceManager.GetString("MP_UA_00051", resourceCulture);
            }
        }
        
        public static string MP_UA_00052 {
            get {
                return ResourceManager.GetString("MP_UA_00052", resourceCulture);
            }
        }
        
        public static string MP_UA_00053 {
            get {
                return ResourceManager.GetString("MP_UA_00053", resourceCulture);
            }
        }
        
        public static string MP_UA_BatchFinishFail {
            get {
                return ResourceManager.GetString("MP_UA_BatchFinishFail", resourceCulture);
            }
        }
        
        public static string MP_UA_BatchUnfinishFail {
            get {
                return ResourceManager.GetString("MP_UA_BatchUnfinishFail", resourceCulture);
            }
        }
        
        public static string MP_UA_FinishDate {
            get {
                return ResourceManager.GetString("MP_UA_FinishDate", resourceCulture);
            }
        }
        
        public static string MP_UA_FinishDateError {
            get {
                return ResourceManager.GetString("MP_UA_FinishDateError", resourceCulture);
            }
        }
        
        public static string MP_UA_FinishDateTip {
            get {
                return ResourceManager.GetString("MP_UA_FinishDateTip", resourceCulture);
            }
        }
        
        public static string MP_UA_FinishSucess {
            get {
                return ResourceManager.GetString("MP_UA_FinishSucess", resourceCulture);
            }
        }
        
        public static string MP_UA_UnfinishSucess {
            get {
                return ResourceManager.GetString("MP_UA_UnfinishSucess", resourceCulture);
            }
        }
        
        public static string MP_UnfinishFailed {
            get {
                return ResourceManager.GetString("MP_UnfinishFailed", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00001 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00001", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00002 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00002", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00003 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00003", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00004 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00004", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00005 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00005", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00006 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00006", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00007 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00007", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00008 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00008", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00009 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00009", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00010 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00010", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00011 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00011", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00012 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00012", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00013 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00013", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00014 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00014", resourceCulture);
            }
        }
        
        public static string MP_WorkCheckVoucher_00015 {
            get {
                return ResourceManager.GetString("MP_WorkCheckVoucher_00015", resourceCulture);
            }
        }
        
        public static string MPSelectProcessProcessingTypeVoucherTip {
            get {
                return ResourceManager.GetString("MPSelectProcessProcessingTypeVoucherTip", resourceCulture);
            }
        }
        
        public static string MPSelectProductReceiveVoucherTip {
            get {
                return ResourceManager.GetString("MPSelectProductReceiveVoucherTip", resourceCulture);
            }
        }
        
        public static string MPSysManagePortal6 {
            get {
                return ResourceManager.GetString("MPSysManagePortal6", resourceCulture);
            }
        }
        
        public static string MR_CheckCrossSerialNumberResult1 {
            get {
                return ResourceManager.GetString("MR_CheckCrossSerialNumberResult1", resourceCulture);
            }
        }
        
        public static string MR_CheckCrossSerialNumberResult2 {
            get {
                return ResourceManager.GetString("MR_CheckCrossSerialNumberResult2", resourceCulture);
            }
        }
        
        public static string MR_CheckCrossSerialNumberResult3 {
            get {
                return ResourceManager.GetString("MR_CheckCrossSerialNumberResult3", resourceCulture);
            }
        }
        
        public static string MR_CheckCrossSerialNumberResult4 {
            get {
                return ResourceManager.GetString("MR_CheckCrossSerialNumberResult4", resourceCulture);
            }
        }
        
        public static string MrpRule_ManufactureOrder_1 {
            get {
                return ResourceManager.GetString("MrpRule_ManufactureOrder_1", resourceCulture);
            }
        }
        
        public static string MrpRule_ManufactureOrder_3 {
            get {
                return ResourceManager.GetString("MrpRule_ManufactureOrder_3", resourceCulture);
            }
        }
        
        public static string MrpRule_OutSourceOrder_1 {
            get {
                return ResourceManager.GetString("MrpRule_OutSourceOrder_1", resourceCulture);
            }
        }
        
        public static string MrpRule_OutSourceOrder_3 {
            get {
                return ResourceManager.GetString("MrpRule_OutSourceOrder_3", resourceCulture);
            }
        }
        
        public static string MrpRule_PurchaseOrder_1 {
            get {
                return ResourceManager.GetString("MrpRule_PurchaseOrder_1", resourceCulture);
            }
        }
        
        public static string MrpRule_PurchaseOrder_3 {
            get {
                return ResourceManager.GetString("MrpRule_PurchaseOrder_3", resourceCulture);
            }
        }
        
        public static string MrpRule_PurchaseRequisition_1 {
            get {
                return ResourceManager.GetString("MrpRule_PurchaseRequisition_1", resourceCulture);
            }
        }
        
        public static string MrpRule_PurchaseRequisition_3 {
            get {
                return ResourceManager.GetString("MrpRule_PurchaseRequisition_3", resourceCulture);
            }
        }
        
        public static string PU01SelectPUSuggestion {
            get {
                return ResourceManager.GetString("PU01SelectPUSuggestion", resourceCulture);
            }
        }
        
        public static string PU02SelectPUSuggestion {
            get {
                return ResourceManager.GetString("PU02SelectPUSuggestion", resourceCulture);
            }
        }
        
        public static string SelectPUSuggestionList {
            get {
                return ResourceManager.GetString("SelectPUSuggestionList", resourceCulture);
            }
        }
        
        public static string UA_MP_CostAllocationOrder_TerminalProcess {
            get {
                return ResourceManager.GetString("UA_MP_CostAllocationOrder_TerminalProcess", resourceCulture);
            }
        }
    }
}
