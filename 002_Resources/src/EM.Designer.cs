#pragma warning disable 1591

namespace Resources {
    
    
    /// <summary>
    ///  Class Resource has methods, to retrieve and set value used to show message
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class EM {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EM() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.EM", typeof(EM).Assembly);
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
#pragma warning restore 1591

        public static string EM_BatchVoucher_00001 {
            get {
                return ResourceManager.GetString("EM_BatchVoucher_00001", resourceCulture);
            }
        }
        
        public static string EM_BatchVoucher_00002 {
            get {
                return ResourceManager.GetString("EM_BatchVoucher_00002", resourceCulture);
            }
        }
        
        public static string EM_BatchVoucher_00003 {
            get {
                return ResourceManager.GetString("EM_BatchVoucher_00003", resourceCulture);
            }
        }
        
        public static string EM_BatchVoucher_00004 {
            get {
                return ResourceManager.GetString("EM_BatchVoucher_00004", resourceCulture);
            }
        }
        
        public static string EM_BatchVoucher_00010 {
            get {
                return ResourceManager.GetString("EM_BatchVoucher_00010", resourceCulture);
            }
        }
        
        public static string EM_BatchVoucher_00011 {
            get {
                return ResourceManager.GetString("EM_BatchVoucher_00011", resourceCulture);
            }
        }
        
        public static string EM_BatchVoucher_00012 {
            get {
                return ResourceManager.GetString("EM_BatchVoucher_00012", resourceCulture);
            }
        }
        
        public static string EM_BatchVoucher_00013 {
            get {
                return ResourceManager.GetString("EM_BatchVoucher_00013", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_000005 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_000005", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_000006 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_000006", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_000007 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_000007", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_00001 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_00001", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_00002 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_00002", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_00003 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_00003", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_00004 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_00004", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_00008 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_00008", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_00009 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_00009", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_00010 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_00010", resourceCulture);
            }
        }
        
        public static string EM_ExpenseAgreement_00011 {
            get {
                return ResourceManager.GetString("EM_ExpenseAgreement_00011", resourceCulture);
            }
        }
        
        public static string EM_ExpensePlan_00001 {
            get {
                return ResourceManager.GetString("EM_ExpensePlan_00001", resourceCulture);
            }
        }
        
        public static string EM_ExpensePlan_00002 {
            get {
                return ResourceManager.GetString("EM_ExpensePlan_00002", resourceCulture);
            }
        }
        
        public static string EM_ExpensePlan_00003 {
            get {
                return ResourceManager.GetString("EM_ExpensePlan_00003", resourceCulture);
            }
        }
        
        public static string EM_ExpensePlan_00004 {
            get {
                return ResourceManager.GetString("EM_ExpensePlan_00004", resourceCulture);
            }
        }
        
        public static string EM_ExpensePlan_00005 {
            get {
                return ResourceManager.GetString("EM_ExpensePlan_00005", resourceCulture);
            }
        }
        
        public static string EM_ExpensePlan_00006 {
            get {
                return ResourceManager.GetString("EM_ExpensePlan_00006", resourceCulture);
            }
        }
        
        public static string EM_ExpensePlan_00007 {
            get {
                return ResourceManager.GetString("EM_ExpensePlan_00007", resourceCulture);
            }
        }
        
        public static string EM_FunctionEnable_Validate {
            get {
                return ResourceManager.GetString("EM_FunctionEnable_Validate", resourceCulture);
            }
        }
        
        public static string EM_MBExpenseAgreement_00001 {
            get {
                return ResourceManager.GetString("EM_MBExpenseAgreement_00001", resourceCulture);
            }
        }
        
        public static string EM_MBExpenseAgreement_00002 {
            get {
                return ResourceManager.GetString("EM_MBExpenseAgreement_00002", resourceCulture);
            }
        }
        
        public static string EM_UA_00001 {
            get {
                return ResourceManager.GetString("EM_UA_00001", resourceCulture);
            }
        }
        
        public static string EM_UA_00002 {
            get {
                return ResourceManager.GetString("EM_UA_00002", resourceCulture);
            }
        }
    }
}
