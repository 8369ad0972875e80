/*
 * Exposes three strings of the embedded resource file Resources.ClassTimeTable as static
 * properties, read through one lazily created ResourceManager with the culture set through
 * Culture.
 */
namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ClassTimeTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ClassTimeTable() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manifest name Resources.ClassTimeTable fixes which embedded file every
                    // getter here reads.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ClassTimeTable", typeof(ClassTimeTable).Assembly);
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
        
        public static string ClassTimeTable_Error_00001 {
            get {
                return ResourceManager.GetString("ClassTimeTable_Error_00001", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads ClassTimeTable_Status. It returns null if no culture in the chain holds the key.
        /// </summary>
        public static string ClassTimeTable_Status {
            get {
                return ResourceManager.GetString("ClassTimeTable_Status", resourceCulture);
            }
        }

        /// <summary>
        /// ClassInformation_Status has a prefix unlike the class name, but it is still read from
        /// Resources.ClassTimeTable, because the manager, not the key, chooses the file.
        /// </summary>
        public static string ClassInformation_Status {
            get {
                return ResourceManager.GetString("ClassInformation_Status", resourceCulture);
            }
        }
    }
}
