/*
 * Exposes the strings of the embedded resource file Resources.DriverLicenceType as static
 * read-only properties. A single ResourceManager is built on first use and reused. Each getter
 * calls GetString with its own key and the culture stored through Culture, and returns null when
 * no culture in the chain has the key.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DriverLicenceType {
        
        /// <summary>
        /// Created by the ResourceManager getter on first access and shared by all getters of this
        /// class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default, so lookups follow the reading thread's UI culture until Culture is set.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DriverLicenceType() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manifest name Resources.DriverLicenceType is resolved in the assembly
                    // that defines this class.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.DriverLicenceType", typeof(DriverLicenceType).Assembly);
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
        /// The DriverLicenceType_DriverLicenceTypeCode_ keys run from 00001 to 00005. The key
        /// repeats the type name, and that repetition is part of the literal the lookup compares.
        /// </summary>
        public static string DriverLicenceType_DriverLicenceTypeCode_00001 {
            get {
                return ResourceManager.GetString("DriverLicenceType_DriverLicenceTypeCode_00001", resourceCulture);
            }
        }
        
        public static string DriverLicenceType_DriverLicenceTypeCode_00002 {
            get {
                return ResourceManager.GetString("DriverLicenceType_DriverLicenceTypeCode_00002", resourceCulture);
            }
        }
        
        public static string DriverLicenceType_DriverLicenceTypeCode_00003 {
            get {
                return ResourceManager.GetString("DriverLicenceType_DriverLicenceTypeCode_00003", resourceCulture);
            }
        }
        
        public static string DriverLicenceType_DriverLicenceTypeCode_00004 {
            get {
                return ResourceManager.GetString("DriverLicenceType_DriverLicenceTypeCode_00004", resourceCulture);
            }
        }
        
        public static string DriverLicenceType_DriverLicenceTypeCode_00005 {
            get {
                return ResourceManager.GetString("DriverLicenceType_DriverLicenceTypeCode_00005", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DriverLicenceType_Name_ keys run from 00001 to 00006, one getter each.
        /// </summary>
        public static string DriverLicenceType_Name_00001 {
            get {
                return ResourceManager.GetString("DriverLicenceType_Name_00001", resourceCulture);
            }
        }
        
        public static string DriverLicenceType_Name_00002 {
            get {
                return ResourceManager.GetString("DriverLicenceType_Name_00002", resourceCulture);
            }
        }
        
        public static string DriverLicenceType_Name_00003 {
            get {
                return ResourceManager.GetString("DriverLicenceType_Name_00003", resourceCulture);
            }
        }
        
        public static string DriverLicenceType_Name_00004 {
            get {
                return ResourceManager.GetString("DriverLicenceType_Name_00004", resourceCulture);
            }
        }
        
        public static string DriverLicenceType_Name_00005 {
            get {
                return ResourceManager.GetString("DriverLicenceType_Name_00005", resourceCulture);
            }
        }
        
        /// <summary>
        /// DriverLicenceType_Name_00006 is the last getter. Whichever culture set in the chain
        /// first holds the key supplies its value.
        /// </summary>
        public static string DriverLicenceType_Name_00006 {
            get {
                return ResourceManager.GetString("DriverLicenceType_Name_00006", resourceCulture);
            }
        }
    }
}
