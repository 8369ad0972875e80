/*
 * Exposes each string of the embedded resource file Resources.AADR as a static read-only property.
 * The ResourceManager getter builds one manager on first use and keeps it in a static field. Every
 * string getter then asks that manager for its own key, using the culture held in resourceCulture.
 * Setting Culture before a read changes which localized value later reads return; leaving it null
 * lets the manager follow the calling thread's UI culture. The class keeps no per-instance state,
 * so all use goes through its static members.
 */
namespace Resources {
    /// <summary>
    /// The debugger attribute makes the debugger step over these members, so stepping into a
    /// property read lands straight back in the caller. The other two attributes only tag the class
    /// for tools and change no run-time behaviour.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AADR {
        
        /// <summary>
        /// Holds the one ResourceManager shared by every getter of this class. It stays null until
        /// the first read of ResourceManager or of any string property, and is never cleared
        /// afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture handed to every GetString call in this class. It starts null, and a null culture
        /// makes ResourceManager.GetString use the calling thread's CultureInfo.CurrentUICulture,
        /// so by default each thread sees strings in its own UI language.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty, and every member is static, so code in other
        /// assemblies can't create instances and has no need to. The SuppressMessage attribute
        /// turns off the analyzer rule about uncalled private code for this constructor only.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AADR() {
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides ResourceManager and Culture from default IntelliSense
        /// lists, while the string getters below stay visible.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation: the first call finds the field null and builds the manager, and
                // later calls return the stored one. There is no lock, so two threads that arrive
                // first together can each build a manager. The later assignment is the one kept,
                // and both managers read the same resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name "Resources.AADR" must match the manifest name of the neutral
                    // .resources embedded in the assembly that defines this class.
                    // typeof(AADR).Assembly ties the lookup to that assembly rather than the
                    // caller's, so moving the class to another project means moving its resource
                    // file with it. A mismatch doesn't fail here; it fails at the first GetString,
                    // which throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.AADR", typeof(AADR).Assembly);
                    // The field is written only after the constructor returns. If construction
                    // throws, the field stays null and the next access tries again.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Reads and writes resourceCulture directly with no checks, so null is accepted and brings
        /// back use of the thread's UI culture. The getter returns null when nothing was set, not
        /// the culture actually in use. Setting it changes only lookups made through this class;
        /// CultureInfo.CurrentUICulture and the other resource classes are left as they were.
        /// </summary>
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
        /// Each string getter takes the same path: fetch the shared manager, then call GetString
        /// with its own key and resourceCulture. For culture fr-CA the lookup tries fr-CA, then fr,
        /// then the neutral resources, and returns the first value found. If no set holds the key,
        /// the getter returns null.
        /// </summary>
        public static string AADR_Error_00001 {
            get {
                // The key literal, not the property name, decides which entry is read. The
                // comparison is case-sensitive because the manager's IgnoreCase is left at false.
                return ResourceManager.GetString("AADR_Error_00001", resourceCulture);
            }
        }
        
        /// <summary>
        /// ResourceManager.GetString may be called from several threads at once, so these getters
        /// need no locking of their own beyond the first-use creation of the manager.
        /// </summary>
        public static string AADR_Error_00002 {
            get {
                return ResourceManager.GetString("AADR_Error_00002", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_Member_ keys from 00001 to 00012 each read one entry. With Culture left null, a
        /// thread whose UI culture is de-DE tries de-DE, then de, then the neutral set. Another
        /// thread on en-US reading the same property at the same moment may therefore get a
        /// different string.
        /// </summary>
        public static string AADR_Member_00001 {
            get {
                return ResourceManager.GetString("AADR_Member_00001", resourceCulture);
            }
        }
        
        /// <summary>
        /// A key stored with an empty value returns an empty string, not null. Only a key absent
        /// from every culture in the chain yields null, so a caller that must tell the two apart
        /// has to check for null first.
        /// </summary>
        public static string AADR_Member_00002 {
            get {
                return ResourceManager.GetString("AADR_Member_00002", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the value stored under this key is not a string, GetString throws
        /// InvalidOperationException instead of converting it.
        /// </summary>
        public static string AADR_Member_00003 {
            get {
                return ResourceManager.GetString("AADR_Member_00003", resourceCulture);
            }
        }
        
        /// <summary>
        /// The build never checks that the key exists. A key absent from the resource file only
        /// shows up at run time, as a null return from this getter.
        /// </summary>
        public static string AADR_Member_00004 {
            get {
                return ResourceManager.GetString("AADR_Member_00004", resourceCulture);
            }
        }
        
        /// <summary>
        /// The manager caches each culture's resource set after its first lookup, so repeated reads
        /// of this property don't reload the resource file.
        /// </summary>
        public static string AADR_Member_00005 {
            get {
                return ResourceManager.GetString("AADR_Member_00005", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading the property has no side effect beyond creating the shared manager, and that
        /// happens only on the very first access to any member of the class.
        /// </summary>
        public static string AADR_Member_00006 {
            get {
                return ResourceManager.GetString("AADR_Member_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string is fixed at the moment of the call. Setting Culture afterwards
        /// doesn't change a value the caller already holds; it affects only the next read.
        /// </summary>
        public static string AADR_Member_00007 {
            get {
                return ResourceManager.GetString("AADR_Member_00007", resourceCulture);
            }
        }
        
        /// <summary>
        /// Setting Culture to CultureInfo.InvariantCulture makes this getter and every other one
        /// here skip culture-specific sets and read the neutral resources directly.
        /// </summary>
        public static string AADR_Member_00008 {
            get {
                return ResourceManager.GetString("AADR_Member_00008", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property has no setter. Its text can only be changed by editing the value under this
        /// key in the resource file for the relevant culture.
        /// </summary>
        public static string AADR_Member_00009 {
            get {
                return ResourceManager.GetString("AADR_Member_00009", resourceCulture);
            }
        }
        
        /// <summary>
        /// If no satellite assembly is deployed for the requested culture, the lookup drops to the
        /// parent culture and then to the neutral resources without raising an error.
        /// </summary>
        public static string AADR_Member_00010 {
            get {
                return ResourceManager.GetString("AADR_Member_00010", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name is identical to its key literal, so a text search for either one finds
        /// both the getter and the resource entry.
        /// </summary>
        public static string AADR_Member_00011 {
            get {
                return ResourceManager.GetString("AADR_Member_00011", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_Member_00012 closes the plain AADR_Member_ run. The next keys add Error after
        /// Member_, so they read entirely separate entries even though they share the prefix,
        /// because a key is matched whole and never by prefix.
        /// </summary>
        public static string AADR_Member_00012 {
            get {
                return ResourceManager.GetString("AADR_Member_00012", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_Member_Error_ keys run without a break from 00001 to 00030. Each getter passes
        /// exactly its own literal. A block copied from a neighbour with its literal left unchanged
        /// would still compile and would quietly return the neighbour's entry.
        /// </summary>
        public static string AADR_Member_Error_00001 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00001", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00002 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00002", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00003 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00003", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00004 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00004", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00005 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00005", resourceCulture);
            }
        }
        
        /// <summary>
        /// A value that exists only in the neutral set is returned for every culture. A key with no
        /// translation therefore shows the neutral text instead of null.
        /// </summary>
        public static string AADR_Member_Error_00006 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00006", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00007 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00007", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00008 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00008", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00009 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00009", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00010 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00010", resourceCulture);
            }
        }
        
        /// <summary>
        /// resourceCulture is static, so setting Culture on one thread changes the culture these
        /// getters use on every other thread as well.
        /// </summary>
        public static string AADR_Member_Error_00011 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00011", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00012 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00012", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00013 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00013", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00014 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00014", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00015 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00015", resourceCulture);
            }
        }
        
        /// <summary>
        /// Localized values for a culture such as zh-CN come from a satellite assembly in a zh-CN
        /// subfolder beside the assembly that defines this class. The neutral value for this key is
        /// embedded in that assembly itself.
        /// </summary>
        public static string AADR_Member_Error_00016 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00016", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00017 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00017", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00018 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00018", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00019 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00019", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00020 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00020", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every read repeats the lookup by key in the cached resource set. Code that uses this
        /// string many times in a loop can read it once into a local, as long as it doesn't need to
        /// pick up a later Culture change.
        /// </summary>
        public static string AADR_Member_Error_00021 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00021", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00022 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00022", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00023 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00023", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00024 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00024", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00025 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00025", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00026 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00026", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00027 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00027", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00028 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00028", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00029 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00029", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_Member_Error_00030 ends the first numbered run. The getters after it start at
        /// 00045.
        /// </summary>
        public static string AADR_Member_Error_00030 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00030", resourceCulture);
            }
        }
        
        /// <summary>
        /// The run from 00045 to 00066 follows. The number is just part of the key literal, so the
        /// lookup goes straight to 00045 and neither reads nor depends on any lower-numbered key.
        /// </summary>
        public static string AADR_Member_Error_00045 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00045", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00046 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00046", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00047 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00047", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00048 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00048", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00049 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00049", resourceCulture);
            }
        }
        
        /// <summary>
        /// The class is public and the getters static, so any assembly that references this one can
        /// read AADR.AADR_Member_Error_00050 without creating an instance.
        /// </summary>
        public static string AADR_Member_Error_00050 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00050", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00051 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00051", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00052 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00052", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00053 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00053", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00054 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00054", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00055 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00055", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00056 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00056", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00057 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00057", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00058 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00058", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00059 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00059", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00060 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00060", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture set to a neutral culture such as zh, the chain is shorter: zh first, then
        /// the neutral resources.
        /// </summary>
        public static string AADR_Member_Error_00061 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00061", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00062 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00062", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00063 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00063", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00064 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00064", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00065 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00065", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_Member_Error_00066 ends this run. The following getters read 00070 and 00071.
        /// </summary>
        public static string AADR_Member_Error_00066 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00066", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00070 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00070", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00071 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00071", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys 00073, 00074 and 00075 read three separate entries. Their only link to their
        /// neighbours is the shared manager and culture.
        /// </summary>
        public static string AADR_Member_Error_00073 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00073", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00074 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00074", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00075 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00075", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getters for keys 00080 to 00084 follow the same single-lookup path, each with its
        /// own literal.
        /// </summary>
        public static string AADR_Member_Error_00080 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00080", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00081 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00081", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00082 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00082", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00083 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00083", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00084 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00084", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last AADR_Member_Error_ run, 00090 to 00103. From 00100 on the keys keep
        /// five digits, so a four- or six-digit spelling of the same number would not match the
        /// entry.
        /// </summary>
        public static string AADR_Member_Error_00090 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00090", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00091 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00091", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00092 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00092", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00093 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00093", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00094 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00094", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00095 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00095", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00096 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00096", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00097 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00097", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00098 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00098", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00099 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00099", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00100 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00100", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00101 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00101", resourceCulture);
            }
        }
        
        public static string AADR_Member_Error_00102 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00102", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_Member_Error_00103 is the highest-numbered key of this prefix in the class.
        /// </summary>
        public static string AADR_Member_Error_00103 {
            get {
                return ResourceManager.GetString("AADR_Member_Error_00103", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here some keys carry a word instead of a number after AADR_Member_. The lookup
        /// treats them just like the numbered ones, comparing the full literal.
        /// </summary>
        public static string AADR_Member_NoAddOrEditAuth {
            get {
                return ResourceManager.GetString("AADR_Member_NoAddOrEditAuth", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns null, not an exception, when the resource file has no entry under this key for
        /// any culture in the chain, provided the neutral resources themselves can be found.
        /// </summary>
        public static string AADR_Member_NotExists {
            get {
                return ResourceManager.GetString("AADR_Member_NotExists", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_MemberBirthdayWarning has no underscore after Member, unlike AADR_Member_NotExists.
        /// The literal is used verbatim, so inserting one would miss the entry.
        /// </summary>
        public static string AADR_MemberBirthdayWarning {
            get {
                return ResourceManager.GetString("AADR_MemberBirthdayWarning", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the getter above, this one is a separate key whose prefix runs straight into the
        /// following word.
        /// </summary>
        public static string AADR_MemberColumnImportTip {
            get {
                return ResourceManager.GetString("AADR_MemberColumnImportTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_MemberState_ keys run from 00009 to 00015. Each is looked up under its exact
        /// number, and no getter builds a key from another.
        /// </summary>
        public static string AADR_MemberState_00009 {
            get {
                return ResourceManager.GetString("AADR_MemberState_00009", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_00010 {
            get {
                return ResourceManager.GetString("AADR_MemberState_00010", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_00011 {
            get {
                return ResourceManager.GetString("AADR_MemberState_00011", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_00012 {
            get {
                return ResourceManager.GetString("AADR_MemberState_00012", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_00013 {
            get {
                return ResourceManager.GetString("AADR_MemberState_00013", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_00014 {
            get {
                return ResourceManager.GetString("AADR_MemberState_00014", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_00015 {
            get {
                return ResourceManager.GetString("AADR_MemberState_00015", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys use three digits, 001 to 006, unlike the five-digit AADR_MemberState_ keys
        /// above. The digits are matched exactly, so 001 is not the same key as 00001.
        /// </summary>
        public static string AADR_MemberState_Error_001 {
            get {
                return ResourceManager.GetString("AADR_MemberState_Error_001", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_Error_002 {
            get {
                return ResourceManager.GetString("AADR_MemberState_Error_002", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_Error_003 {
            get {
                return ResourceManager.GetString("AADR_MemberState_Error_003", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_Error_004 {
            get {
                return ResourceManager.GetString("AADR_MemberState_Error_004", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_Error_005 {
            get {
                return ResourceManager.GetString("AADR_MemberState_Error_005", resourceCulture);
            }
        }
        
        public static string AADR_MemberState_Error_006 {
            get {
                return ResourceManager.GetString("AADR_MemberState_Error_006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_MemberType_ keys 001 to 007 also use three digits, and each reads one entry of
        /// Resources.AADR.
        /// </summary>
        public static string AADR_MemberType_001 {
            get {
                return ResourceManager.GetString("AADR_MemberType_001", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_002 {
            get {
                return ResourceManager.GetString("AADR_MemberType_002", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_003 {
            get {
                return ResourceManager.GetString("AADR_MemberType_003", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_004 {
            get {
                return ResourceManager.GetString("AADR_MemberType_004", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_005 {
            get {
                return ResourceManager.GetString("AADR_MemberType_005", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_006 {
            get {
                return ResourceManager.GetString("AADR_MemberType_006", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_007 {
            get {
                return ResourceManager.GetString("AADR_MemberType_007", resourceCulture);
            }
        }
        
        /// <summary>
        /// A named key in the AADR_MemberType_ family. It reads its own entry, and no numbered
        /// getter near it depends on it.
        /// </summary>
        public static string AADR_MemberType_DiscountFirstRowTip {
            get {
                return ResourceManager.GetString("AADR_MemberType_DiscountFirstRowTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_MemberType_Error_ keys run from 00001 to 00020 with five digits. They are
        /// distinct from the three-digit AADR_MemberType_ keys above, since Error_ and the digit
        /// count are both part of the literal.
        /// </summary>
        public static string AADR_MemberType_Error_00001 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00001", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00002 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00002", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00003 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00003", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00004 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00004", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00005 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00005", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00006 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00006", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00007 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00007", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00008 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00008", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00009 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00009", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00010 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00010", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00011 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00011", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00012 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00012", resourceCulture);
            }
        }
        
        /// <summary>
        /// When a culture set holds this key with a different value from the neutral set, the
        /// culture's value is returned. The most specific set that has the key always wins over its
        /// parents.
        /// </summary>
        public static string AADR_MemberType_Error_00013 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00013", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00014 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00014", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00015 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00015", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00016 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00016", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00017 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00017", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00018 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00018", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_Error_00019 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00019", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_MemberType_Error_00020 closes the numbered MemberType error run.
        /// </summary>
        public static string AADR_MemberType_Error_00020 {
            get {
                return ResourceManager.GetString("AADR_MemberType_Error_00020", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and AADR_MemberType_ImportIntegralFileName read two separate entries.
        /// Nothing in this class links them beyond the shared manager and culture.
        /// </summary>
        public static string AADR_MemberType_ImportDiscountFileName {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportDiscountFileName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_MemberType_ImportError_ keys use four digits, 0001 to 0016. The getters don't
        /// pad them to five digits, and such padding would not match these entries.
        /// </summary>
        public static string AADR_MemberType_ImportError_0001 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0001", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0002 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0002", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0003 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0003", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0004 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0004", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0005 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0005", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0006 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0006", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0007 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0007", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0008 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0008", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0009 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0009", resourceCulture);
            }
        }
        
        /// <summary>
        /// The culture chain is walked on each read, so a string found only in a parent culture is
        /// still returned when Culture names a more specific one; for example, en-AU falls back to
        /// en.
        /// </summary>
        public static string AADR_MemberType_ImportError_0010 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0010", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0011 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0011", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0012 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0012", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0013 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0013", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0014 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0014", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportError_0015 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0015", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_MemberType_ImportError_0016 is the last of the four-digit import keys.
        /// </summary>
        public static string AADR_MemberType_ImportError_0016 {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportError_0016", resourceCulture);
            }
        }
        
        public static string AADR_MemberType_ImportIntegralFileName {
            get {
                return ResourceManager.GetString("AADR_MemberType_ImportIntegralFileName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other named AADR_MemberType_ keys, this one reads a single entry and returns
        /// null if no set in the chain holds it.
        /// </summary>
        public static string AADR_MemberType_IntegralFirstRowTip {
            get {
                return ResourceManager.GetString("AADR_MemberType_IntegralFirstRowTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_Msg_00001 is the only key with the AADR_Msg_ prefix in this class.
        /// </summary>
        public static string AADR_Msg_00001 {
            get {
                return ResourceManager.GetString("AADR_Msg_00001", resourceCulture);
            }
        }
        
        /// <summary>
        /// The single AADR_PriceBal_ key and the seven AADR_PriceBal_Error_ keys after it, 00001 to
        /// 00007, each read their own entry.
        /// </summary>
        public static string AADR_PriceBal_00001 {
            get {
                return ResourceManager.GetString("AADR_PriceBal_00001", resourceCulture);
            }
        }
        
        public static string AADR_PriceBal_Error_00001 {
            get {
                return ResourceManager.GetString("AADR_PriceBal_Error_00001", resourceCulture);
            }
        }
        
        public static string AADR_PriceBal_Error_00002 {
            get {
                return ResourceManager.GetString("AADR_PriceBal_Error_00002", resourceCulture);
            }
        }
        
        public static string AADR_PriceBal_Error_00003 {
            get {
                return ResourceManager.GetString("AADR_PriceBal_Error_00003", resourceCulture);
            }
        }
        
        public static string AADR_PriceBal_Error_00004 {
            get {
                return ResourceManager.GetString("AADR_PriceBal_Error_00004", resourceCulture);
            }
        }
        
        public static string AADR_PriceBal_Error_00005 {
            get {
                return ResourceManager.GetString("AADR_PriceBal_Error_00005", resourceCulture);
            }
        }
        
        public static string AADR_PriceBal_Error_00006 {
            get {
                return ResourceManager.GetString("AADR_PriceBal_Error_00006", resourceCulture);
            }
        }
        
        public static string AADR_PriceBal_Error_00007 {
            get {
                return ResourceManager.GetString("AADR_PriceBal_Error_00007", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three error keys numbered 00001 to 00003 take the same lookup path as every other
        /// getter here.
        /// </summary>
        public static string AADR_Reconova_Error_00001 {
            get {
                return ResourceManager.GetString("AADR_Reconova_Error_00001", resourceCulture);
            }
        }
        
        public static string AADR_Reconova_Error_00002 {
            get {
                return ResourceManager.GetString("AADR_Reconova_Error_00002", resourceCulture);
            }
        }
        
        public static string AADR_Reconova_Error_00003 {
            get {
                return ResourceManager.GetString("AADR_Reconova_Error_00003", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_ServiceProject_ keys run from 00001 to 00006.
        /// </summary>
        public static string AADR_ServiceProject_00001 {
            get {
                return ResourceManager.GetString("AADR_ServiceProject_00001", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProject_00002 {
            get {
                return ResourceManager.GetString("AADR_ServiceProject_00002", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProject_00003 {
            get {
                return ResourceManager.GetString("AADR_ServiceProject_00003", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProject_00004 {
            get {
                return ResourceManager.GetString("AADR_ServiceProject_00004", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProject_00005 {
            get {
                return ResourceManager.GetString("AADR_ServiceProject_00005", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProject_00006 {
            get {
                return ResourceManager.GetString("AADR_ServiceProject_00006", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_ServiceProjectPackage_ keys 00001 to 00007 are distinct from
        /// AADR_ServiceProject_ keys of the same number, because Package is part of the literal.
        /// </summary>
        public static string AADR_ServiceProjectPackage_00001 {
            get {
                return ResourceManager.GetString("AADR_ServiceProjectPackage_00001", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProjectPackage_00002 {
            get {
                return ResourceManager.GetString("AADR_ServiceProjectPackage_00002", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProjectPackage_00003 {
            get {
                return ResourceManager.GetString("AADR_ServiceProjectPackage_00003", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProjectPackage_00004 {
            get {
                return ResourceManager.GetString("AADR_ServiceProjectPackage_00004", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProjectPackage_00005 {
            get {
                return ResourceManager.GetString("AADR_ServiceProjectPackage_00005", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProjectPackage_00006 {
            get {
                return ResourceManager.GetString("AADR_ServiceProjectPackage_00006", resourceCulture);
            }
        }
        
        public static string AADR_ServiceProjectPackage_00007 {
            get {
                return ResourceManager.GetString("AADR_ServiceProjectPackage_00007", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_Store_ keys 00001 to 00003 come first, then the long AADR_Store_Error_ series.
        /// </summary>
        public static string AADR_Store_00001 {
            get {
                return ResourceManager.GetString("AADR_Store_00001", resourceCulture);
            }
        }
        
        public static string AADR_Store_00002 {
            get {
                return ResourceManager.GetString("AADR_Store_00002", resourceCulture);
            }
        }
        
        public static string AADR_Store_00003 {
            get {
                return ResourceManager.GetString("AADR_Store_00003", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_Store_Error_ series starts here. Its five-digit keys run in order, with some
        /// numbers also paired with a _Storage variant further down.
        /// </summary>
        public static string AADR_Store_Error_00001 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00001", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00002 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00002", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00003 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00003", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00004 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00004", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00005 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00005", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00006 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00006", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00007 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00007", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00008 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00008", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00009 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00009", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00010 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00010", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00011 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00011", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00012 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00012", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00013 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00013", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00014 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00014", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00015 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00015", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00016 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00016", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00017 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00017", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00018 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00018", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00019 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00019", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00020 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00020", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_Store_Error_00020_Storage is its own key, separate from AADR_Store_Error_00020
        /// above it. The two can hold different text, and when one is absent the lookup never falls
        /// back to the other.
        /// </summary>
        public static string AADR_Store_Error_00020_Storage {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00020_Storage", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00021 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00021", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00022 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00022", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00023 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00023", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00024 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00024", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00025 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00025", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00026 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00026", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00027 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00027", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00028 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00028", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00029 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00029", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00030 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00030", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00031 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00031", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00032 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00032", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00033 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00033", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00034 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00034", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00035 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00035", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00036 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00036", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00037 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00037", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same pairing applies to 00037: the _Storage getter reads only its own entry.
        /// </summary>
        public static string AADR_Store_Error_00037_Storage {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00037_Storage", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00038 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00038", resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired with AADR_Store_Error_00038 above. Each getter's result depends only on its own
        /// key.
        /// </summary>
        public static string AADR_Store_Error_00038_Storage {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00038_Storage", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00039 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00039", resourceCulture);
            }
        }
        
        /// <summary>
        /// Paired with AADR_Store_Error_00039 above, again with an independent entry.
        /// </summary>
        public static string AADR_Store_Error_00039_Storage {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00039_Storage", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00040 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00040", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00041 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00041", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00042 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00042", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00043 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00043", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00044 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00044", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00045 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00045", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00047 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00047", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _Storage pairing continues for 00047, and the 00048 pair follows the same rule.
        /// </summary>
        public static string AADR_Store_Error_00047_Storage {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00047_Storage", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00048 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00048", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00048_Storage {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00048_Storage", resourceCulture);
            }
        }
        
        /// <summary>
        /// This _Storage key is read on its own. Its lookup doesn't depend on any other key in the
        /// class.
        /// </summary>
        public static string AADR_Store_Error_00049_Storage {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00049_Storage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_Store_Error_ keys continue from 00050 to 00064, one getter per key.
        /// </summary>
        public static string AADR_Store_Error_00050 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00050", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00051 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00051", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00052 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00052", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00053 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00053", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00054 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00054", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00055 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00055", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00056 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00056", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00057 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00057", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00058 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00058", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00059 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00059", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00060 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00060", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00061 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00061", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00062 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00062", resourceCulture);
            }
        }
        
        public static string AADR_Store_Error_00063 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00063", resourceCulture);
            }
        }
        
        /// <summary>
        /// AADR_Store_Error_00064 is the highest five-digit AADR_Store_Error_ key here.
        /// </summary>
        public static string AADR_Store_Error_00064 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_00064", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has four digits, so it reads a different entry from any five-digit
        /// AADR_Store_Error_ key. Renaming the literal to the five-digit form also needs the
        /// resource entry renamed, or the getter returns null.
        /// </summary>
        public static string AADR_Store_Error_0046 {
            get {
                return ResourceManager.GetString("AADR_Store_Error_0046", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two AADR_StoreAuth_Error_ keys, 00001 and 00002, are matched whole, so they never
        /// collide with AADR_Store_Error_ keys.
        /// </summary>
        public static string AADR_StoreAuth_Error_00001 {
            get {
                return ResourceManager.GetString("AADR_StoreAuth_Error_00001", resourceCulture);
            }
        }
        
        public static string AADR_StoreAuth_Error_00002 {
            get {
                return ResourceManager.GetString("AADR_StoreAuth_Error_00002", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and AADR_StoreType_001 below use three digits and are the only keys with their
        /// prefixes in this class.
        /// </summary>
        public static string AADR_StoreMarketingOrgan_001 {
            get {
                return ResourceManager.GetString("AADR_StoreMarketingOrgan_001", resourceCulture);
            }
        }
        
        public static string AADR_StoreType_001 {
            get {
                return ResourceManager.GetString("AADR_StoreType_001", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_UMemberBind_ keys run from 0001 to 0006 with four digits.
        /// </summary>
        public static string AADR_UMemberBind_0001 {
            get {
                return ResourceManager.GetString("AADR_UMemberBind_0001", resourceCulture);
            }
        }
        
        public static string AADR_UMemberBind_0002 {
            get {
                return ResourceManager.GetString("AADR_UMemberBind_0002", resourceCulture);
            }
        }
        
        public static string AADR_UMemberBind_0003 {
            get {
                return ResourceManager.GetString("AADR_UMemberBind_0003", resourceCulture);
            }
        }
        
        public static string AADR_UMemberBind_0004 {
            get {
                return ResourceManager.GetString("AADR_UMemberBind_0004", resourceCulture);
            }
        }
        
        public static string AADR_UMemberBind_0005 {
            get {
                return ResourceManager.GetString("AADR_UMemberBind_0005", resourceCulture);
            }
        }
        
        public static string AADR_UMemberBind_0006 {
            get {
                return ResourceManager.GetString("AADR_UMemberBind_0006", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of the named AADR_UMember keys. It reads a single entry, independent of the numbered
        /// bind keys above.
        /// </summary>
        public static string AADR_UMemberErrorMessage {
            get {
                return ResourceManager.GetString("AADR_UMemberErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The literal is used exactly as written, letters included, so it matches only an entry
        /// spelled the same way.
        /// </summary>
        public static string AADR_UMemberStorge_Source_0001 {
            get {
                return ResourceManager.GetString("AADR_UMemberStorge_Source_0001", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, it reads with resourceCulture, so a Culture set earlier by any
        /// thread decides the language of this string too.
        /// </summary>
        public static string AADR_UMemberUnable {
            get {
                return ResourceManager.GetString("AADR_UMemberUnable", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AADR_YXY_ keys run from 0001 to 0005.
        /// </summary>
        public static string AADR_YXY_0001 {
            get {
                return ResourceManager.GetString("AADR_YXY_0001", resourceCulture);
            }
        }
        
        public static string AADR_YXY_0002 {
            get {
                return ResourceManager.GetString("AADR_YXY_0002", resourceCulture);
            }
        }
        
        public static string AADR_YXY_0003 {
            get {
                return ResourceManager.GetString("AADR_YXY_0003", resourceCulture);
            }
        }
        
        public static string AADR_YXY_0004 {
            get {
                return ResourceManager.GetString("AADR_YXY_0004", resourceCulture);
            }
        }
        
        public static string AADR_YXY_0005 {
            get {
                return ResourceManager.GetString("AADR_YXY_0005", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no AADR_ prefix, but it is still read from the Resources.AADR file, because
        /// the class picks the manager and the key plays no part in that. The comparison is
        /// case-sensitive, so btnReadCard and BtnReadCard would be different entries.
        /// </summary>
        public static string btnReadCard {
            get {
                return ResourceManager.GetString("btnReadCard", resourceCulture);
            }
        }
    }
}
