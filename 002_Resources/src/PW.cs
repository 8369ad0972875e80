/*
 * Exposes localized strings, stored in this assembly under the base name "Resources.PW", as static
 * read-only properties. Each string property goes through the shared ResourceManager property and
 * passes the shared culture field. That getter builds one manager on first use and reuses it, so a
 * single Culture setting governs every lookup. No call order is required: whichever property is
 * read first creates the manager, and Culture may be set before or between reads.
 */
namespace Resources {


    /// <summary>
    ///   強類型資源類別，用於尋找當地語系化的字串等等。
    /// </summary>
    // 此類別是自 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具自動產生。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (以 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class PW {
        
        /// <summary>
        /// Cached manager shared by all properties; it stays null until the ResourceManager getter
        /// first runs and is never cleared afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture handed to every GetString call; while it is null, ResourceManager.GetString uses
        /// the calling thread's CurrentUICulture, so leaving it unset makes results follow each
        /// thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Internal, so other assemblies cannot construct it; every member is static, so no
        /// instance is needed to read a string.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PW() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The null check and the assignment are not locked, so two threads making the
                // first read together may each build a manager; later reads get whichever was
                // stored last, and both look up the same resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name in this assembly; if no
                    // resource set is found for the requested culture or the neutral fallback,
                    // GetString throws MissingManifestResourceException instead of returning a
                    // value.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.PW", typeof(PW).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強類型資源類別，針對所有資源
        ///   覆寫目前執行緒的 CurrentUICulture 屬性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns only what was last assigned, possibly null; it does not report the culture
            // actually in effect on the current thread.
            get {
                return resourceCulture;
            }
            // Because the field is static, the new value applies to the next lookup by any
            // property on any thread; assigning null returns lookups to the thread's
            // CurrentUICulture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every property below follows one pattern: the key passed to GetString is the property's
        /// own name, so renaming either the property or the .ResX entry alone makes the lookup
        /// return null for an unknown key.
        /// </summary>
        public static string PW_CheckPhantomInventory {
            get {
                return ResourceManager.GetString("PW_CheckPhantomInventory", resourceCulture);
            }
        }
        
        /// <summary>
        /// The string is not cached here; each read asks the manager again, so a change to Culture
        /// is seen on the very next read.
        /// </summary>
        public static string PW_FunctionEnable_Validate {
            get {
                return ResourceManager.GetString("PW_FunctionEnable_Validate", resourceCulture);
            }
        }
        
        public static string PW_FunctionEnable_YearTooSmall {
            get {
                return ResourceManager.GetString("PW_FunctionEnable_YearTooSmall", resourceCulture);
            }
        }
        
        public static string PW_HourWageSettleVoucher_00008 {
            get {
                return ResourceManager.GetString("PW_HourWageSettleVoucher_00008", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key missing from a specific culture falls back through its parent cultures to the
        /// neutral resources before null is returned, e.g. a lookup for fr-CA tries fr-CA, then fr,
        /// then the neutral set.
        /// </summary>
        public static string PW_PieceWageSettleVoucher_00001 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00001", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00002 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00002", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00003 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00003", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00004 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00004", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00005 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00005", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00006 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00006", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00007 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00007", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00008 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00008", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys are matched by exact name, so gaps in the numbering, such as 00008 followed by
        /// 00011 here, need no placeholder entries.
        /// </summary>
        public static string PW_PieceWageSettleVoucher_00011 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00011", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00012 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00012", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00013 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00013", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00014 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00014", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00015 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00015", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00016 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00016", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00017 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00017", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00018 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00018", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00019 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00019", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00020 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00020", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00021 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00021", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00022 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00022", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00023 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00023", resourceCulture);
            }
        }
        
        public static string PW_PieceWageSettleVoucher_00024 {
            get {
                return ResourceManager.GetString("PW_PieceWageSettleVoucher_00024", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned exactly as stored, with no formatting applied; any substitution
        /// into it is left to the caller.
        /// </summary>
        public static string PW_UA_00001 {
            get {
                return ResourceManager.GetString("PW_UA_00001", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, it yields the stored string, or null when the key exists in no
        /// culture on the fallback chain.
        /// </summary>
        public static string PW_UA_00002 {
            get {
                return ResourceManager.GetString("PW_UA_00002", resourceCulture);
            }
        }
    }
}
