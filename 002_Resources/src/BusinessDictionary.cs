/*
 * Exposes the strings of the embedded resource file Resources.BusinessDictionary as static
 * read-only properties. The ResourceManager getter creates the manager once and caches it in
 * resourceMan. Every string getter then calls GetString with its own literal key and the culture
 * stored by Culture. Leaving Culture null makes lookups follow the calling thread's UI culture.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BusinessDictionary {
        
        /// <summary>
        /// Null until the first member access, then reused for the life of the process. All getters
        /// of this class read through it.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Used only by this class's getters. Null means each lookup uses
        /// CultureInfo.CurrentUICulture of the thread doing the read.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BusinessDictionary() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Binds the manager to the manifest name Resources.BusinessDictionary in the
                    // assembly that defines this class, so the resource file has to be embedded in
                    // that same assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.BusinessDictionary", typeof(BusinessDictionary).Assembly);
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
                // Takes effect on the next read. Strings already handed out keep the text of the
                // culture they were read under.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// The BusinessDictionary_Error_ keys run from 00001 to 00006, each read by its own getter.
        /// </summary>
        public static string BusinessDictionary_Error_00001 {
            get {
                return ResourceManager.GetString("BusinessDictionary_Error_00001", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_Error_00002 {
            get {
                return ResourceManager.GetString("BusinessDictionary_Error_00002", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_Error_00003 {
            get {
                return ResourceManager.GetString("BusinessDictionary_Error_00003", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_Error_00004 {
            get {
                return ResourceManager.GetString("BusinessDictionary_Error_00004", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_Error_00005 {
            get {
                return ResourceManager.GetString("BusinessDictionary_Error_00005", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_Error_00006 {
            get {
                return ResourceManager.GetString("BusinessDictionary_Error_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The BusinessDictionary_ItemCode_ getters read 00001 and 00003 to 00007. A key absent
        /// from every set in the chain yields null, not an exception.
        /// </summary>
        public static string BusinessDictionary_ItemCode_00001 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemCode_00001", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemCode_00003 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemCode_00003", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemCode_00004 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemCode_00004", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemCode_00005 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemCode_00005", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemCode_00006 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemCode_00006", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemCode_00007 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemCode_00007", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two BusinessDictionary_ItemDes_ getters read keys 00001 and 00003. The key must
        /// match the resource entry exactly, case included.
        /// </summary>
        public static string BusinessDictionary_ItemDes_00001 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemDes_00001", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemDes_00003 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemDes_00003", resourceCulture);
            }
        }
        
        /// <summary>
        /// The BusinessDictionary_ItemValue_ getters read 00001 and 00003 to 00006. With Culture
        /// set to en-GB, a read tries en-GB, then en, then the neutral resources.
        /// </summary>
        public static string BusinessDictionary_ItemValue_00001 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemValue_00001", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemValue_00003 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemValue_00003", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemValue_00004 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemValue_00004", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemValue_00005 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemValue_00005", resourceCulture);
            }
        }
        
        public static string BusinessDictionary_ItemValue_00006 {
            get {
                return ResourceManager.GetString("BusinessDictionary_ItemValue_00006", resourceCulture);
            }
        }
    }
}
