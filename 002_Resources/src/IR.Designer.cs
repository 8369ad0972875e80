namespace Resources {
    
    
    /// <summary>
    ///   強類型資源類別，用於查詢當地語系化字串。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過 ResGen 或 Visual Studio 這類工具自動產生。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class IR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal IR() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.IR", typeof(IR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是使用
        ///   此強類型資源類別的所有資源查閱。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string IR_AccountStatement_BankAccountIsNull {
            get {
                return ResourceManager.GetString("IR_AccountStatement_BankAccountIsNull", resourceCulture);
            }
        }
        
        public static string IR_AccountStatement_DownloadTitle {
            get {
                return ResourceManager.GetString("IR_AccountStatement_DownloadTitle", resourceCulture);
            }
        }
        
        public static string IR_AccountStatement_MoreThanLimitDays {
            get {
                return ResourceManager.GetString("IR_AccountStatement_MoreThanLimitDays", resourceCulture);
            }
        }
        
        public static string IR_AccountStatement_NoAuthorized {
            get {
                return ResourceManager.GetString("IR_AccountStatement_NoAuthorized", resourceCulture);
            }
        }
        
        public static string IR_AccountStatement_NoData {
            get {
                return ResourceManager.GetString("IR_AccountStatement_NoData", resourceCulture);
            }
        }
        
        public static string IR_AccountStatement_RequestException {
            get {
                return ResourceManager.GetString("IR_AccountStatement_RequestException", resourceCulture);
            }
        }
        
        public static string IR_BankReceipt_NoData {
            get {
                return ResourceManager.GetString("IR_BankReceipt_NoData", resourceCulture);
            }
        }
        
        public static string IR_BankReceipt_RequestException {
            get {
                return ResourceManager.GetString("IR_BankReceipt_RequestException", resourceCulture);
            }
        }
        
        public static string IR_CheckAccountSettlementInfoSetting {
            get {
                return ResourceManager.GetString("IR_CheckAccountSettlementInfoSetting", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00001 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00001", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00002 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00002", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00003 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00003", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00004 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00004", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00005 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00005", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00006 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00006", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00007 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00007", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00008 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00008", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00009 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00009", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00010 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00010", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00011 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00011", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00012 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00012", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00013 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00013", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00014 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00014", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00015 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00015", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00016 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00016", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00017 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00017", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00018 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00018", resourceCulture);
            }
        }
        
        public static string IR_CreateVoucher_00019 {
            get {
                return ResourceManager.GetString("IR_CreateVoucher_00019", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00001 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00001", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00002 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00002", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00003 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00003", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00004 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00004", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00005 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00005", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00006 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00006", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00007 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00007", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00008 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00008", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00009 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00009", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00010 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00010", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00011 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00011", resourceCulture);
            }
        }
        
        public static string IR_IRInteReconciliation_00012 {
            get {
                return ResourceManager.GetString("IR_IRInteReconciliation_00012", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00001 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00001", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00002 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00002", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00003 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00003", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00004 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00004", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00005 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00005", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00006 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00006", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00007 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00007", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00008 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00008", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00009 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00009", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00010 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00010", resourceCulture);
            }
        }
        
        public static string IR_IRVoucherCheckAccount_00011 {
            get {
                return ResourceManager.GetString("IR_IRVoucherCheckAccount_00011", resourceCulture);
            }
        }
    }
}
