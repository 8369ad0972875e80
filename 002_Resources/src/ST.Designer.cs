namespace Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public partial class ST {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ST() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ST", typeof(ST).Assembly);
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
        
        public static string AdjustCostIn {
            get {
                return ResourceManager.GetString("AdjustCostIn", resourceCulture);
            }
        }
        
        public static string AdjustCostOut {
            get {
                return ResourceManager.GetString("AdjustCostOut", resourceCulture);
            }
        }
        
        public static string CapitalOccupancyRpt_Title {
            get {
                return ResourceManager.GetString("CapitalOccupancyRpt_Title", resourceCulture);
            }
        }
        
        public static string CheckVoucher_PartnerImportTip {
            get {
                return ResourceManager.GetString("CheckVoucher_PartnerImportTip", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherAdvancedSearch_title {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherAdvancedSearch_title", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherEdit_02", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherEdit_05", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherEdit_06 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherEdit_06", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherEdit_07 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherEdit_07", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostInVoucherEdit_08 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostInVoucherEdit_08", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostOutVoucherAdvancedSearch_title {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostOutVoucherAdvancedSearch_title", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostOutVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostOutVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostOutVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostOutVoucherEdit_02", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostOutVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostOutVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostOutVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostOutVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_AdjustCostOutVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_AdjustCostOutVoucherEdit_05", resourceCulture);
            }
        }
        
        public static string ClientTip_AdvancedSearch_Cancel {
            get {
                return ResourceManager.GetString("ClientTip_AdvancedSearch_Cancel", resourceCulture);
            }
        }
        
        public static string ClientTip_AdvancedSearch_Filter {
            get {
                return ResourceManager.GetString("ClientTip_AdvancedSearch_Filter", resourceCulture);
            }
        }
        
        public static string ClientTip_AdvancedSearch_Search {
            get {
                return ResourceManager.GetString("ClientTip_AdvancedSearch_Search", resourceCulture);
            }
        }
        
        public static string ClientTip_AdvancedSearch_Title {
            get {
                return ResourceManager.GetString("ClientTip_AdvancedSearch_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_02", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_05", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_06 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_06", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_07 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_07", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_08 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_08", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_09 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_09", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_10 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_10", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_11 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_11", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_12 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_12", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_13 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_13", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_14 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_14", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_15 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_15", resourceCulture);
            }
        }
        
        public static string ClientTip_AssemDetachVoucherEdit_16 {
            get {
                return ResourceManager.GetString("ClientTip_AssemDetachVoucherEdit_16", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_01 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_01", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_02 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_02", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_03 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_03", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_04 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_04", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_05 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_05", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_06 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_06", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_07 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_07", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_08 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_08", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_09 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_09", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_10 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_10", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_11 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_11", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_12 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_12", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_13 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_13", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_14 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_14", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_15 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_15", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_20 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_20", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_21 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_21", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_22 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_22", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_23 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_23", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_24 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_24", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_25 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_25", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_26 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_26", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_27 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_27", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_28 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_28", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_29 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_29", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_30 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_30", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_31 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_31", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_32 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_32", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_33 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_33", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_34 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_34", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_35 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_35", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_36 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_36", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_37 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_37", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_38 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_38", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_39 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_39", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_40 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_40", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_41 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_41", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_42 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_42", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_43 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_43", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_45 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_45", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherEdit_46 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherEdit_46", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_01 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_01", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_02 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_02", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_03 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_03", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_04 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_04", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_05 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_05", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_06 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_06", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_07 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_07", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_08 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_08", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_09 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_09", resourceCulture);
            }
        }
        
        public static string ClientTip_CheckVoucherGuide_10 {
            get {
                return ResourceManager.GetString("ClientTip_CheckVoucherGuide_10", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AccountIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_AccountIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Add {
            get {
                return ResourceManager.GetString("ClientTip_Common_Add", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AddChanged {
            get {
                return ResourceManager.GetString("ClientTip_Common_AddChanged", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AdjustCostInRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_AdjustCostInRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AdjustCostInVoucherEdit_Title {
            get {
                return ResourceManager.GetString("ClientTip_Common_AdjustCostInVoucherEdit_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AdjustCostInVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_AdjustCostInVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AdjustCostOutVoucherEdit_Title {
            get {
                return ResourceManager.GetString("ClientTip_Common_AdjustCostOutVoucherEdit_Title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AdjustCostOutVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_AdjustCostOutVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AdjustOutCostRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_AdjustOutCostRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Affirmance {
            get {
                return ResourceManager.GetString("ClientTip_Common_Affirmance", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AmountGreateThanZero {
            get {
                return ResourceManager.GetString("ClientTip_Common_AmountGreateThanZero", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AmountIsNotZero {
            get {
                return ResourceManager.GetString("ClientTip_Common_AmountIsNotZero", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AmountIsZero {
            get {
                return ResourceManager.GetString("ClientTip_Common_AmountIsZero", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AmountLessThanZero {
            get {
                return ResourceManager.GetString("ClientTip_Common_AmountLessThanZero", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AssemDetachVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_AssemDetachVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AssemDetachVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_AssemDetachVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AssemDetachVoucherRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_AssemDetachVoucherRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Association {
            get {
                return ResourceManager.GetString("ClientTip_Common_Association", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AssociationDispatchVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_AssociationDispatchVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AssociationManufactureSettleVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_AssociationManufactureSettleVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AssociationPurchaseSettleVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_AssociationPurchaseSettleVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AssociationReceiveVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_AssociationReceiveVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Audit {
            get {
                return ResourceManager.GetString("ClientTip_Common_Audit", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AuditChanged {
            get {
                return ResourceManager.GetString("ClientTip_Common_AuditChanged", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_auditcheck {
            get {
                return ResourceManager.GetString("ClientTip_Common_auditcheck", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AuditsSuccess {
            get {
                return ResourceManager.GetString("ClientTip_Common_AuditsSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_AuditSuccess {
            get {
                return ResourceManager.GetString("ClientTip_Common_AuditSuccess", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Auth {
            get {
                return ResourceManager.GetString("ClientTip_Common_Auth", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BaseQuantity {
            get {
                return ResourceManager.GetString("ClientTip_Common_BaseQuantity", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Batch {
            get {
                return ResourceManager.GetString("ClientTip_Common_Batch", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Batch1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Batch1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Batch2 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Batch2", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify1 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify1", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify10 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify10", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify11 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify11", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify12 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify12", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify13 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify13", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify14 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify14", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify15 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify15", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify16 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify16", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify17 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify17", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify18 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify18", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify19 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify19", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify2 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify2", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify20 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify20", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify21 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify21", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify3 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify3", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify4 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify4", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify5 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify5", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify6 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify6", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify7 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify7", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify8 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify8", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModify9 {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModify9", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchModifyTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchModifyTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BatchNoIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_BatchNoIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BetaVision {
            get {
                return ResourceManager.GetString("ClientTip_Common_BetaVision", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BlueBackVoucherEditTittle {
            get {
                return ResourceManager.GetString("ClientTip_Common_BlueBackVoucherEditTittle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BusiTypeIs {
            get {
                return ResourceManager.GetString("ClientTip_Common_BusiTypeIs", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_BusiTypeIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_BusiTypeIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Cancel {
            get {
                return ResourceManager.GetString("ClientTip_Common_Cancel", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Change {
            get {
                return ResourceManager.GetString("ClientTip_Common_Change", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ChangeBusiTypeConfirm {
            get {
                return ResourceManager.GetString("ClientTip_Common_ChangeBusiTypeConfirm", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ChangeRateIsNull {
            get {
                return ResourceManager.GetString("ClientTip_Common_ChangeRateIsNull", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ChangeSaleOrde {
            get {
                return ResourceManager.GetString("ClientTip_Common_ChangeSaleOrde", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CheckBatchNo {
            get {
                return ResourceManager.GetString("ClientTip_Common_CheckBatchNo", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CheckExchangeRate {
            get {
                return ResourceManager.GetString("ClientTip_Common_CheckExchangeRate", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CheckPrice {
            get {
                return ResourceManager.GetString("ClientTip_Common_CheckPrice", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CheckTaxPrice {
            get {
                return ResourceManager.GetString("ClientTip_Common_CheckTaxPrice", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Checkvoucher01 {
            get {
                return ResourceManager.GetString("ClientTip_Common_Checkvoucher01", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CheckVoucherEdit_title {
            get {
                return ResourceManager.GetString("ClientTip_Common_CheckVoucherEdit_title", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CheckVoucherListTitle {
            get {
                return ResourceManager.GetString("ClientTip_Common_CheckVoucherListTitle", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CheckVoucherRelation {
            get {
                return ResourceManager.GetString("ClientTip_Common_CheckVoucherRelation", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ClearReceiveCode {
            get {
                return ResourceManager.GetString("ClientTip_Common_ClearReceiveCode", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_ClearReceiveVoucher {
            get {
                return ResourceManager.GetString("ClientTip_Common_ClearReceiveVoucher", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_Code {
            get {
                return ResourceManager.GetString("ClientTip_Common_Code", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CompleteAudited {
            get {
                return ResourceManager.GetString("ClientTip_Common_CompleteAudited", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CompleteIsAccounted {
            get {
                return ResourceManager.GetString("ClientTip_Common_CompleteIsAccounted", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CompleteIsDistribute {
            get {
                return ResourceManager.GetString("ClientTip_Common_CompleteIsDistribute", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CopyChanged {
            get {
                return ResourceManager.GetString("ClientTip_Common_CopyChanged", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CurrencyIsNative {
            get {
                return ResourceManager.GetString("ClientTip_Common_CurrencyIsNative", resourceCulture);
            }
        }
        
        public static string ClientTip_Common_CurrentStock {
            get {
                return ResourceManager.GetString("ClientTip_Common_CurrentStock", resourceCulture);
            }
        }
    }
}
