/*
 * Exposes the strings of the embedded resource file Resources.Dictionary as static read-only
 * properties. A single ResourceManager, made on first use and kept in resourceMan, serves every
 * getter. Each getter calls GetString with its key and the culture from Culture, so setting
 * Culture once switches the language of all later reads through this class.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Dictionary {
        
        /// <summary>
        /// Cached manager for Resources.Dictionary. It is separate from the one in DictionaryCode,
        /// even though the two classes use similar key patterns.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default, which makes GetString use the thread's UI culture. A non-null value
        /// applies to every thread that reads through this class.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Dictionary() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name Resources.Dictionary is looked up in the assembly that defines
                    // this class. An embedded file under another name is not found and causes
                    // MissingManifestResourceException at the first read.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Dictionary", typeof(Dictionary).Assembly);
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
        /// The Dictionary_Description_ getters read 00001 and 00003 to 00006. Each read walks the
        /// culture chain from the chosen culture down to the neutral resources.
        /// </summary>
        public static string Dictionary_Description_00001 {
            get {
                return ResourceManager.GetString("Dictionary_Description_00001", resourceCulture);
            }
        }

        public static string Dictionary_Description_00003 {
            get {
                return ResourceManager.GetString("Dictionary_Description_00003", resourceCulture);
            }
        }

        public static string Dictionary_Description_00004 {
            get {
                return ResourceManager.GetString("Dictionary_Description_00004", resourceCulture);
            }
        }

        public static string Dictionary_Description_00005 {
            get {
                return ResourceManager.GetString("Dictionary_Description_00005", resourceCulture);
            }
        }

        public static string Dictionary_Description_00006 {
            get {
                return ResourceManager.GetString("Dictionary_Description_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Dictionary_Error_ keys run from 00001 to 00016 without a break, one getter each.
        /// </summary>
        public static string Dictionary_Error_00001 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00001", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00002 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00002", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00003 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00003", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00004 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00004", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00005 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00005", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00006 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00006", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00007 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00007", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00008 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00008", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00009 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00009", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00010 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00010", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00011 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00011", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00012 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00012", resourceCulture);
            }
        }
        
        public static string Dictionary_Error_00013 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00013", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the getters sit without blank lines between them, which changes nothing; each
        /// still reads only its own key.
        /// </summary>
        public static string Dictionary_Error_00014 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00014", resourceCulture);
            }
        }
        public static string Dictionary_Error_00015 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00015", resourceCulture);
            }
        }
        public static string Dictionary_Error_00016 {
            get {
                return ResourceManager.GetString("Dictionary_Error_00016", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Dictionary_Name_ getters read 00001 and 00003 to 00007. A key stored with an empty
        /// value returns an empty string, while an absent key returns null.
        /// </summary>
        public static string Dictionary_Name_00001 {
            get {
                return ResourceManager.GetString("Dictionary_Name_00001", resourceCulture);
            }
        }
        
        public static string Dictionary_Name_00003 {
            get {
                return ResourceManager.GetString("Dictionary_Name_00003", resourceCulture);
            }
        }
        
        public static string Dictionary_Name_00004 {
            get {
                return ResourceManager.GetString("Dictionary_Name_00004", resourceCulture);
            }
        }
        
        public static string Dictionary_Name_00005 {
            get {
                return ResourceManager.GetString("Dictionary_Name_00005", resourceCulture);
            }
        }
        
        public static string Dictionary_Name_00006 {
            get {
                return ResourceManager.GetString("Dictionary_Name_00006", resourceCulture);
            }
        }      
        /// <summary>
        /// Dictionary_Name_00007 is the highest Dictionary_Name_ key in this class.
        /// </summary>
        public static string Dictionary_Name_00007 {
            get {
                return ResourceManager.GetString("Dictionary_Name_00007", resourceCulture);
            }
        }

        /// <summary>
        /// The Dictionary_Value_ getters read 00001 and 00004 to 00007. The property name matches
        /// the key literal, and the literal is what the lookup uses.
        /// </summary>
        public static string Dictionary_Value_00001 {
            get {
                return ResourceManager.GetString("Dictionary_Value_00001", resourceCulture);
            }
        }

        public static string Dictionary_Value_00004 {
            get {
                return ResourceManager.GetString("Dictionary_Value_00004", resourceCulture);
            }
        }

        public static string Dictionary_Value_00005 {
            get {
                return ResourceManager.GetString("Dictionary_Value_00005", resourceCulture);
            }
        }

        public static string Dictionary_Value_00006 {
            get {
                return ResourceManager.GetString("Dictionary_Value_00006", resourceCulture);
            }
        }
        /// <summary>
        /// Dictionary_Value_00007 is the last getter here. If its value in the resource file is not
        /// a string, GetString throws InvalidOperationException.
        /// </summary>
        public static string Dictionary_Value_00007 {
            get {
                return ResourceManager.GetString("Dictionary_Value_00007", resourceCulture);
            }
        }
    }
}
