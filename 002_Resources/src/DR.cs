/*
 * Exposes the strings stored in this assembly's embedded "Resources.DR" resource set as static
 * string properties. Each property asks one shared ResourceManager for the entry whose key equals
 * the property's own name. That manager is created lazily the first time any property is read. The
 * lookup uses the culture held in Culture. Setting Culture before reading a property changes the
 * language of every later lookup. Leaving it null uses the calling thread's UI culture. The only
 * state kept is the manager and the culture, so the properties can be read in any order.
 */
namespace Resources {
    /// <summary>
    ///    کلاس منابع شخصی، ساختار نوعی و قوی دهی شده ای برای جستجو
    ///   کردن رشته های محلی سازی شده و غیره ایجاد می کند.
    /// </summary>
    // این کلاس بصورت خودکار با ابزاری مانند ResGen یا Visual Studio ایجاد شده است.
    // برای تولید مجدد یا اصلاح این فایل از ابزاری مانند ResGen یا Visual Studio استفاده کنید.
    // یا پروژه را بسازید.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DR {
        
        /// <summary>
        /// Cached manager shared by every property. It stays null until the ResourceManager getter
        /// first runs, and after that the same instance serves all lookups.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetString call. It is null by default, and ResourceManager then
        /// uses the calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is empty and internal, and every member is static, so code outside this
        /// assembly cannot create an instance. The attribute silences the analyzer warning about a
        /// constructor that is never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DR() {
        }
        
        /// <summary>
        ///   بازگرداندن نمونه ResourceManager که توسط این کلاس به کار گرفته شده است.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // This null check makes the manager lazy: the first reader builds it, and later
                // readers get the cached one.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the namespace-qualified name of the embedded
                    // .resources file in this assembly. A mismatch does not fail here; it surfaces
                    // as MissingManifestResourceException on the first GetString call. Satellite
                    // assemblies for other cultures are located relative to this same assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.DR", typeof(DR).Assembly);
                    resourceMan = temp;
                }
                // Returning the field rather than the local keeps every caller on the single
                // cached instance.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   برای همه جستجوهای منبع قوی که از این کلاس منبع استفاده می نمایند،
        ///   خاصیت CurrentUICulture ایجادشده را باطل می کند.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The value is read again on every property access, not stored in the manager, so a
            // change takes effect on the next lookup. For example, after setting fa-IR, the next
            // read asks for the fa-IR entry and falls back to the neutral resources if that
            // culture lacks the key.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every property below passes its own name as the key. If a property name and its resource
        /// entry drift apart, the getter returns null when no culture in the fallback chain has
        /// that key.
        /// </summary>
        public static string DI_RRA_101005 {
            get {
                return ResourceManager.GetString("DI_RRA_101005", resourceCulture);
            }
        }
        
        public static string DI_RRA_101008 {
            get {
                return ResourceManager.GetString("DI_RRA_101008", resourceCulture);
            }
        }
        
        public static string DI_RRA_101009 {
            get {
                return ResourceManager.GetString("DI_RRA_101009", resourceCulture);
            }
        }
        
        public static string DI_RRA_101010 {
            get {
                return ResourceManager.GetString("DI_RRA_101010", resourceCulture);
            }
        }
        
        public static string DI_RRA_101011 {
            get {
                return ResourceManager.GetString("DI_RRA_101011", resourceCulture);
            }
        }
        
        public static string DI_RRA_101012 {
            get {
                return ResourceManager.GetString("DI_RRA_101012", resourceCulture);
            }
        }
        
        public static string DI_RRA_101013 {
            get {
                return ResourceManager.GetString("DI_RRA_101013", resourceCulture);
            }
        }
        
        public static string DI_RRA_101014 {
            get {
                return ResourceManager.GetString("DI_RRA_101014", resourceCulture);
            }
        }
        
        public static string DI_RRA_101015 {
            get {
                return ResourceManager.GetString("DI_RRA_101015", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group of properties works exactly like the one above. Gaps in the numbering only
        /// mean that no property exists here for those keys.
        /// </summary>
        public static string DR_UA_00001 {
            get {
                return ResourceManager.GetString("DR_UA_00001", resourceCulture);
            }
        }
        
        public static string DR_UA_00002 {
            get {
                return ResourceManager.GetString("DR_UA_00002", resourceCulture);
            }
        }
        
        public static string DR_UA_00006 {
            get {
                return ResourceManager.GetString("DR_UA_00006", resourceCulture);
            }
        }
        
        public static string DR_UA_00009 {
            get {
                return ResourceManager.GetString("DR_UA_00009", resourceCulture);
            }
        }
        
        public static string DR_UA_00010 {
            get {
                return ResourceManager.GetString("DR_UA_00010", resourceCulture);
            }
        }
        
        public static string DR_UA_00011 {
            get {
                return ResourceManager.GetString("DR_UA_00011", resourceCulture);
            }
        }
        
        public static string DR_UA_00014 {
            get {
                return ResourceManager.GetString("DR_UA_00014", resourceCulture);
            }
        }
        
        /// <summary>
        /// Traced example: with Culture null on a thread whose UI culture is de-DE, this read tries
        /// de-DE, then de, then the neutral resources, and returns the first match.
        /// </summary>
        public static string DR_UA_00026 {
            get {
                return ResourceManager.GetString("DR_UA_00026", resourceCulture);
            }
        }
        
        public static string DR_UA_00029 {
            get {
                return ResourceManager.GetString("DR_UA_00029", resourceCulture);
            }
        }
        
        public static string DR_UA_00031 {
            get {
                return ResourceManager.GetString("DR_UA_00031", resourceCulture);
            }
        }
        
        public static string DR_UA_00032 {
            get {
                return ResourceManager.GetString("DR_UA_00032", resourceCulture);
            }
        }
        
        public static string DR_UA_00033 {
            get {
                return ResourceManager.GetString("DR_UA_00033", resourceCulture);
            }
        }
        
        public static string DR_UA_00034 {
            get {
                return ResourceManager.GetString("DR_UA_00034", resourceCulture);
            }
        }
        
        public static string DR_UA_00037 {
            get {
                return ResourceManager.GetString("DR_UA_00037", resourceCulture);
            }
        }
        
        public static string DR_UA_00038 {
            get {
                return ResourceManager.GetString("DR_UA_00038", resourceCulture);
            }
        }
        
        public static string DR_UA_00039 {
            get {
                return ResourceManager.GetString("DR_UA_00039", resourceCulture);
            }
        }
        
        public static string DR_UA_00040 {
            get {
                return ResourceManager.GetString("DR_UA_00040", resourceCulture);
            }
        }
        
        public static string DR_UA_00041 {
            get {
                return ResourceManager.GetString("DR_UA_00041", resourceCulture);
            }
        }
        
        public static string DR_UA_00042 {
            get {
                return ResourceManager.GetString("DR_UA_00042", resourceCulture);
            }
        }
        
        public static string DR_UA_00043 {
            get {
                return ResourceManager.GetString("DR_UA_00043", resourceCulture);
            }
        }
        
        public static string DR_UA_00044 {
            get {
                return ResourceManager.GetString("DR_UA_00044", resourceCulture);
            }
        }
        
        public static string DR_UA_00045 {
            get {
                return ResourceManager.GetString("DR_UA_00045", resourceCulture);
            }
        }
        
        public static string DR_UA_00046 {
            get {
                return ResourceManager.GetString("DR_UA_00046", resourceCulture);
            }
        }
        
        public static string DR_UA_00047 {
            get {
                return ResourceManager.GetString("DR_UA_00047", resourceCulture);
            }
        }
        
        public static string DR_UA_00048 {
            get {
                return ResourceManager.GetString("DR_UA_00048", resourceCulture);
            }
        }
        
        public static string DR_UA_00049 {
            get {
                return ResourceManager.GetString("DR_UA_00049", resourceCulture);
            }
        }
        
        public static string DR_UA_00050 {
            get {
                return ResourceManager.GetString("DR_UA_00050", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing is cached per property, so each read repeats the lookup. Two reads of the same
        /// property can therefore return different text if Culture changes between them.
        /// </summary>
        public static string DR_UA_00051 {
            get {
                return ResourceManager.GetString("DR_UA_00051", resourceCulture);
            }
        }
    }
}
