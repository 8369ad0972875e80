/*
 * Exposes the strings of the embedded resource file Resources.District as static read-only
 * properties, grouped by key prefix for code, rank, type, name, order number and RecSta entries.
 * The manager is created on first use and cached in resourceMan. Every getter calls GetString with
 * its own key and the culture from Culture, and falls back through parent cultures to the neutral
 * resources.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class District {
        
        /// <summary>
        /// Cached manager for Resources.District only. District_E has its own manager and file,
        /// even where the key names are the same.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture used by District's getters alone. Setting District.Culture doesn't change what
        /// District_E returns.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal District() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manifest name Resources.District must match the neutral resources
                    // embedded in this class's assembly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.District", typeof(District).Assembly);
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
        /// The District_Code_ keys run from 00001 to 00005.
        /// </summary>
        public static string District_Code_00001 {
            get {
                return ResourceManager.GetString("District_Code_00001", resourceCulture);
            }
        }
        
        public static string District_Code_00002 {
            get {
                return ResourceManager.GetString("District_Code_00002", resourceCulture);
            }
        }
        
        public static string District_Code_00003 {
            get {
                return ResourceManager.GetString("District_Code_00003", resourceCulture);
            }
        }
        
        public static string District_Code_00004 {
            get {
                return ResourceManager.GetString("District_Code_00004", resourceCulture);
            }
        }
        
        public static string District_Code_00005 {
            get {
                return ResourceManager.GetString("District_Code_00005", resourceCulture);
            }
        }
        
        /// <summary>
        /// The District_DistrictRank_ keys run from 00001 to 00004. The doubled District in the key
        /// is part of the literal and must be kept.
        /// </summary>
        public static string District_DistrictRank_00001 {
            get {
                return ResourceManager.GetString("District_DistrictRank_00001", resourceCulture);
            }
        }
        
        public static string District_DistrictRank_00002 {
            get {
                return ResourceManager.GetString("District_DistrictRank_00002", resourceCulture);
            }
        }
        
        public static string District_DistrictRank_00003 {
            get {
                return ResourceManager.GetString("District_DistrictRank_00003", resourceCulture);
            }
        }
        
        public static string District_DistrictRank_00004 {
            get {
                return ResourceManager.GetString("District_DistrictRank_00004", resourceCulture);
            }
        }
        
        /// <summary>
        /// The District_DistrictType_ keys run from 00001 to 00004, each read independently of the
        /// rank keys above.
        /// </summary>
        public static string District_DistrictType_00001 {
            get {
                return ResourceManager.GetString("District_DistrictType_00001", resourceCulture);
            }
        }
        
        public static string District_DistrictType_00002 {
            get {
                return ResourceManager.GetString("District_DistrictType_00002", resourceCulture);
            }
        }
        
        public static string District_DistrictType_00003 {
            get {
                return ResourceManager.GetString("District_DistrictType_00003", resourceCulture);
            }
        }
        
        public static string District_DistrictType_00004 {
            get {
                return ResourceManager.GetString("District_DistrictType_00004", resourceCulture);
            }
        }
        
        /// <summary>
        /// The District_Name_ keys run from 00001 to 00006. A key absent from the file for every
        /// culture tried returns null.
        /// </summary>
        public static string District_Name_00001 {
            get {
                return ResourceManager.GetString("District_Name_00001", resourceCulture);
            }
        }
        
        public static string District_Name_00002 {
            get {
                return ResourceManager.GetString("District_Name_00002", resourceCulture);
            }
        }
        
        public static string District_Name_00003 {
            get {
                return ResourceManager.GetString("District_Name_00003", resourceCulture);
            }
        }
        
        public static string District_Name_00004 {
            get {
                return ResourceManager.GetString("District_Name_00004", resourceCulture);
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
        /// The District_OrderNo_ keys run from 00001 to 00005. With Culture null, two threads with
        /// different UI cultures can get different text for the same key.
        /// </summary>
        public static string District_OrderNo_00001 {
            get {
                return ResourceManager.GetString("District_OrderNo_00001", resourceCulture);
            }
        }
        
        public static string District_OrderNo_00002 {
            get {
                return ResourceManager.GetString("District_OrderNo_00002", resourceCulture);
            }
        }
        
        public static string District_OrderNo_00003 {
            get {
                return ResourceManager.GetString("District_OrderNo_00003", resourceCulture);
            }
        }
        
        public static string District_OrderNo_00004 {
            get {
                return ResourceManager.GetString("District_OrderNo_00004", resourceCulture);
            }
        }
        
        public static string District_OrderNo_00005 {
            get {
                return ResourceManager.GetString("District_OrderNo_00005", resourceCulture);
            }
        }
        
        /// <summary>
        /// The District_RecSta_ keys run from 00001 to 00004. The literal is used as it stands.
        /// </summary>
        public static string District_RecSta_00001 {
            get {
                return ResourceManager.GetString("District_RecSta_00001", resourceCulture);
            }
        }
        
        public static string District_RecSta_00002 {
            get {
                return ResourceManager.GetString("District_RecSta_00002", resourceCulture);
            }
        }
        
        public static string District_RecSta_00003 {
            get {
                return ResourceManager.GetString("District_RecSta_00003", resourceCulture);
            }
        }
        
        public static string District_RecSta_00004 {
            get {
                return ResourceManager.GetString("District_RecSta_00004", resourceCulture);
            }
        }
    }
}
