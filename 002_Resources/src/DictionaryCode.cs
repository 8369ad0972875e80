/*
 * Exposes the strings of the embedded resource file Resources.DictionaryCode as static read-only
 * properties. The ResourceManager property creates the manager on first access and stores it for
 * reuse. Each getter passes its own key and the culture held by Culture to GetString, and receives
 * null for a key that no culture in the chain contains.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DictionaryCode {
        
        /// <summary>
        /// One manager per class: this one reads only Resources.DictionaryCode. Keys such as
        /// DictionaryCode_Name_00001 are never looked up in the Resources.Dictionary file.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is set. While it is null, each read uses the calling thread's
        /// UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DictionaryCode() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // typeof(DictionaryCode).Assembly ties the lookup to the assembly defining
                    // this class, where the neutral Resources.DictionaryCode file has to be
                    // embedded.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.DictionaryCode", typeof(DictionaryCode).Assembly);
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
        
        /// <summary>
        /// The DictionaryCode_Description_ getters read 00001 and 00003 to 00006.
        /// </summary>
        public static string DictionaryCode_Description_00001 {
            get {
                return ResourceManager.GetString("DictionaryCode_Description_00001", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Description_00003 {
            get {
                return ResourceManager.GetString("DictionaryCode_Description_00003", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Description_00004 {
            get {
                return ResourceManager.GetString("DictionaryCode_Description_00004", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Description_00005 {
            get {
                return ResourceManager.GetString("DictionaryCode_Description_00005", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Description_00006 {
            get {
                return ResourceManager.GetString("DictionaryCode_Description_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DictionaryCode_Error_ keys run from 00001 to 00006. Each read reuses the resource
        /// set the manager cached for that culture.
        /// </summary>
        public static string DictionaryCode_Error_00001 {
            get {
                return ResourceManager.GetString("DictionaryCode_Error_00001", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Error_00002 {
            get {
                return ResourceManager.GetString("DictionaryCode_Error_00002", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Error_00003 {
            get {
                return ResourceManager.GetString("DictionaryCode_Error_00003", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Error_00004 {
            get {
                return ResourceManager.GetString("DictionaryCode_Error_00004", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Error_00005 {
            get {
                return ResourceManager.GetString("DictionaryCode_Error_00005", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Error_00006 {
            get {
                return ResourceManager.GetString("DictionaryCode_Error_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DictionaryCode_Name_ getters read 00001 and 00003 to 00006, matched
        /// case-sensitively.
        /// </summary>
        public static string DictionaryCode_Name_00001 {
            get {
                return ResourceManager.GetString("DictionaryCode_Name_00001", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Name_00003 {
            get {
                return ResourceManager.GetString("DictionaryCode_Name_00003", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Name_00004 {
            get {
                return ResourceManager.GetString("DictionaryCode_Name_00004", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Name_00005 {
            get {
                return ResourceManager.GetString("DictionaryCode_Name_00005", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Name_00006 {
            get {
                return ResourceManager.GetString("DictionaryCode_Name_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DictionaryCode_Value_ getters read 00001 and 00003 to 00006. With Culture set to
        /// InvariantCulture, they return the neutral values directly.
        /// </summary>
        public static string DictionaryCode_Value_00001 {
            get {
                return ResourceManager.GetString("DictionaryCode_Value_00001", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Value_00003 {
            get {
                return ResourceManager.GetString("DictionaryCode_Value_00003", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Value_00004 {
            get {
                return ResourceManager.GetString("DictionaryCode_Value_00004", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Value_00005 {
            get {
                return ResourceManager.GetString("DictionaryCode_Value_00005", resourceCulture);
            }
        }
        
        public static string DictionaryCode_Value_00006 {
            get {
                return ResourceManager.GetString("DictionaryCode_Value_00006", resourceCulture);
            }
        }
    }
}
