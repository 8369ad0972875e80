/*
 * Exposes the strings of the embedded resource file Resources.District_E as static properties,
 * through one lazily created ResourceManager and the culture set with Culture. Several key names
 * are the same as keys read by District, but they are looked up in this separate file, so the same
 * key can return different text from each class.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class District_E {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Separate from District's culture field, so each class can be switched to a different
        /// culture on its own.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal District_E() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name Resources.District_E selects this class's own embedded file.
                    // For example, District_E.District_Code_00005 and District.District_Code_00005
                    // run the same key through two different managers.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.District_E", typeof(District_E).Assembly);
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
        /// Same key text as District_Code_00005 in District, read here from Resources.District_E.
        /// </summary>
        public static string District_Code_00005 {
            get {
                return ResourceManager.GetString("District_Code_00005", resourceCulture);
            }
        }
        
        public static string District_DistrictRank_00004 {
            get {
                return ResourceManager.GetString("District_DistrictRank_00004", resourceCulture);
            }
        }
        
        public static string District_DistrictType_00004 {
            get {
                return ResourceManager.GetString("District_DistrictType_00004", resourceCulture);
            }
        }
        
        public static string District_Name_00005 {
            get {
                return ResourceManager.GetString("District_Name_00005", resourceCulture);
            }
        }
        
        public static string District_Name_00006 {
            get {
                return ResourceManager.GetString("District_Name_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// District_Name_00007 is read only by this class. District's Name getters stop at 00006.
        /// </summary>
        public static string District_Name_00007 {
            get {
                return ResourceManager.GetString("District_Name_00007", resourceCulture);
            }
        }
        
        public static string District_OrderNo_00005 {
            get {
                return ResourceManager.GetString("District_OrderNo_00005", resourceCulture);
            }
        }
        
        /// <summary>
        /// District_RecSta_00004 is the last getter. Like the others, it returns null if no set in
        /// the culture chain of Resources.District_E holds the key.
        /// </summary>
        public static string District_RecSta_00004 {
            get {
                return ResourceManager.GetString("District_RecSta_00004", resourceCulture);
            }
        }
    }
}
