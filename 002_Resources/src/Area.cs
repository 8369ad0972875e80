/*
 * Exposes the strings of the embedded resource file Resources.Area as static read-only properties.
 * One ResourceManager is built on first use of any member and kept in resourceMan. Each getter
 * passes its own key and the culture stored through Culture to GetString, and gets null when no
 * culture in the chain has that key.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Area {
        
        /// <summary>
        /// Shared by every getter in Area and created lazily by the ResourceManager property,
        /// separately from the managers of the other resource classes.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Area keeps its own culture field, so setting Area.Culture changes only these getters and
        /// leaves AADR and the rest untouched.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Area() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manifest name Resources.Area is resolved in the assembly that defines
                    // Area. A mismatch with the embedded file surfaces at the first string read as
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Area", typeof(Area).Assembly);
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
        /// The Area_Name_ keys 00001 to 00007 each read one entry of Resources.Area. The same key
        /// text in another class's file would be a different entry.
        /// </summary>
        public static string Area_Name_00001 {
            get {
                return ResourceManager.GetString("Area_Name_00001", resourceCulture);
            }
        }
        
        public static string Area_Name_00002 {
            get {
                return ResourceManager.GetString("Area_Name_00002", resourceCulture);
            }
        }
        
        public static string Area_Name_00003 {
            get {
                return ResourceManager.GetString("Area_Name_00003", resourceCulture);
            }
        }
        
        public static string Area_Name_00004 {
            get {
                return ResourceManager.GetString("Area_Name_00004", resourceCulture);
            }
        }
        
        public static string Area_Name_00005 {
            get {
                return ResourceManager.GetString("Area_Name_00005", resourceCulture);
            }
        }
        
        public static string Area_Name_00006 {
            get {
                return ResourceManager.GetString("Area_Name_00006", resourceCulture);
            }
        }
        
        public static string Area_Name_00007 {
            get {
                return ResourceManager.GetString("Area_Name_00007", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two Area_ParentID_ getters read keys 00001 and 00005, each exactly as written.
        /// </summary>
        public static string Area_ParentID_00001 {
            get {
                return ResourceManager.GetString("Area_ParentID_00001", resourceCulture);
            }
        }
        
        public static string Area_ParentID_00005 {
            get {
                return ResourceManager.GetString("Area_ParentID_00005", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Area_Sort_ getters read 00001 and 00003 to 00006. With Culture null, each returns
        /// the string for the calling thread's UI culture.
        /// </summary>
        public static string Area_Sort_00001 {
            get {
                return ResourceManager.GetString("Area_Sort_00001", resourceCulture);
            }
        }
        
        public static string Area_Sort_00003 {
            get {
                return ResourceManager.GetString("Area_Sort_00003", resourceCulture);
            }
        }
        
        public static string Area_Sort_00004 {
            get {
                return ResourceManager.GetString("Area_Sort_00004", resourceCulture);
            }
        }
        
        public static string Area_Sort_00005 {
            get {
                return ResourceManager.GetString("Area_Sort_00005", resourceCulture);
            }
        }
        
        public static string Area_Sort_00006 {
            get {
                return ResourceManager.GetString("Area_Sort_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two Area_Status_ getters read keys 00001 and 00003. Each returns null if no set in
        /// the chain has the key.
        /// </summary>
        public static string Area_Status_00001 {
            get {
                return ResourceManager.GetString("Area_Status_00001", resourceCulture);
            }
        }
        
        public static string Area_Status_00003 {
            get {
                return ResourceManager.GetString("Area_Status_00003", resourceCulture);
            }
        }
    }
}
