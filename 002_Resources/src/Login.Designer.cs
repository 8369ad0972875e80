namespace Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Login {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Login() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Login", typeof(Login).Assembly);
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
        
        public static string BuyOfficialVersion {
            get {
                return ResourceManager.GetString("BuyOfficialVersion", resourceCulture);
            }
        }
        
        public static string ClearCache {
            get {
                return ResourceManager.GetString("ClearCache", resourceCulture);
            }
        }
        
        public static string DateLessStartDate {
            get {
                return ResourceManager.GetString("DateLessStartDate", resourceCulture);
            }
        }
        
        public static string FirstLoginChangePwd {
            get {
                return ResourceManager.GetString("FirstLoginChangePwd", resourceCulture);
            }
        }
        
        public static string HasDogHasReg {
            get {
                return ResourceManager.GetString("HasDogHasReg", resourceCulture);
            }
        }
        
        public static string HasDogNotReg {
            get {
                return ResourceManager.GetString("HasDogNotReg", resourceCulture);
            }
        }
        
        public static string HasDogNotRegTitle {
            get {
                return ResourceManager.GetString("HasDogNotRegTitle", resourceCulture);
            }
        }
        
        public static string InputDateNotInDate {
            get {
                return ResourceManager.GetString("InputDateNotInDate", resourceCulture);
            }
        }
        
        public static string InputNotAllow {
            get {
                return ResourceManager.GetString("InputNotAllow", resourceCulture);
            }
        }
        
        public static string Login1001 {
            get {
                return ResourceManager.GetString("Login1001", resourceCulture);
            }
        }
        
        public static string Login1002 {
            get {
                return ResourceManager.GetString("Login1002", resourceCulture);
            }
        }
        
        public static string Login1003 {
            get {
                return ResourceManager.GetString("Login1003", resourceCulture);
            }
        }
        
        public static string Login1004 {
            get {
                return ResourceManager.GetString("Login1004", resourceCulture);
            }
        }
        
        public static string Login1005 {
            get {
                return ResourceManager.GetString("Login1005", resourceCulture);
            }
        }
        
        public static string Login1006 {
            get {
                return ResourceManager.GetString("Login1006", resourceCulture);
            }
        }
        
        public static string Login1007 {
            get {
                return ResourceManager.GetString("Login1007", resourceCulture);
            }
        }
        
        public static string Login1008 {
            get {
                return ResourceManager.GetString("Login1008", resourceCulture);
            }
        }
        
        public static string Login1009 {
            get {
                return ResourceManager.GetString("Login1009", resourceCulture);
            }
        }
        
        public static string Login1010 {
            get {
                return ResourceManager.GetString("Login1010", resourceCulture);
            }
        }
        
        public static string Login1011 {
            get {
                return ResourceManager.GetString("Login1011", resourceCulture);
            }
        }
        
        public static string Login1012 {
            get {
                return ResourceManager.GetString("Login1012", resourceCulture);
            }
        }
        
        public static string Login1013 {
            get {
                return ResourceManager.GetString("Login1013", resourceCulture);
            }
        }
        
        public static string Login1014 {
            get {
                return ResourceManager.GetString("Login1014", resourceCulture);
            }
        }
        
        public static string Login1015 {
            get {
                return ResourceManager.GetString("Login1015", resourceCulture);
            }
        }
        
        public static string Login1016 {
            get {
                return ResourceManager.GetString("Login1016", resourceCulture);
            }
        }
        
        public static string Login1017 {
            get {
                return ResourceManager.GetString("Login1017", resourceCulture);
            }
        }
        
        public static string Login1018 {
            get {
                return ResourceManager.GetString("Login1018", resourceCulture);
            }
        }
        
        public static string Login1019 {
            get {
                return ResourceManager.GetString("Login1019", resourceCulture);
            }
        }
        
        public static string Login1020 {
            get {
                return ResourceManager.GetString("Login1020", resourceCulture);
            }
        }
        
        public static string Login1021 {
            get {
                return ResourceManager.GetString("Login1021", resourceCulture);
            }
        }
        
        public static string Login1022 {
            get {
                return ResourceManager.GetString("Login1022", resourceCulture);
            }
        }
        
        public static string Login1023 {
            get {
                return ResourceManager.GetString("Login1023", resourceCulture);
            }
        }
        
        public static string Login1024 {
            get {
                return ResourceManager.GetString("Login1024", resourceCulture);
            }
        }
        
        public static string Login1025 {
            get {
                return ResourceManager.GetString("Login1025", resourceCulture);
            }
        }
        
        public static string Login1026 {
            get {
                return ResourceManager.GetString("Login1026", resourceCulture);
            }
        }
        
        public static string Login1027 {
            get {
                return ResourceManager.GetString("Login1027", resourceCulture);
            }
        }
        
        public static string Login1028 {
            get {
                return ResourceManager.GetString("Login1028", resourceCulture);
            }
        }
        
        public static string Login1029 {
            get {
                return ResourceManager.GetString("Login1029", resourceCulture);
            }
        }
        
        public static string Login1030 {
            get {
                return ResourceManager.GetString("Login1030", resourceCulture);
            }
        }
        
        public static string Login1031 {
            get {
                return ResourceManager.GetString("Login1031", resourceCulture);
            }
        }
        
        public static string Login1032 {
            get {
                return ResourceManager.GetString("Login1032", resourceCulture);
            }
        }
        
        public static string Login1033 {
            get {
                return ResourceManager.GetString("Login1033", resourceCulture);
            }
        }
        
        public static string Login1034 {
            get {
                return ResourceManager.GetString("Login1034", resourceCulture);
            }
        }
        
        public static string Login1035 {
            get {
                return ResourceManager.GetString("Login1035", resourceCulture);
            }
        }
        
        public static string Login1036 {
            get {
                return ResourceManager.GetString("Login1036", resourceCulture);
            }
        }
        
        public static string Login1037 {
            get {
                return ResourceManager.GetString("Login1037", resourceCulture);
            }
        }
        
        public static string Login1038 {
            get {
                return ResourceManager.GetString("Login1038", resourceCulture);
            }
        }
        
        public static string Login1039 {
            get {
                return ResourceManager.GetString("Login1039", resourceCulture);
            }
        }
        
        public static string Login1040 {
            get {
                return ResourceManager.GetString("Login1040", resourceCulture);
            }
        }
        
        public static string Login1041 {
            get {
                return ResourceManager.GetString("Login1041", resourceCulture);
            }
        }
        
        public static string Login1042 {
            get {
                return ResourceManager.GetString("Login1042", resourceCulture);
            }
        }
        
        public static string Login1043 {
            get {
                return ResourceManager.GetString("Login1043", resourceCulture);
            }
        }
        
        public static string Login1044 {
            get {
                return ResourceManager.GetString("Login1044", resourceCulture);
            }
        }
        
        public static string Login1045 {
            get {
                return ResourceManager.GetString("Login1045", resourceCulture);
            }
        }
        
        public static string Login1046 {
            get {
                return ResourceManager.GetString("Login1046", resourceCulture);
            }
        }
        
        public static string Login1047 {
            get {
                return ResourceManager.GetString("Login1047", resourceCulture);
            }
        }
        
        public static string Login1048 {
            get {
                return ResourceManager.GetString("Login1048", resourceCulture);
            }
        }
        
        public static string Login1049 {
            get {
                return ResourceManager.GetString("Login1049", resourceCulture);
            }
        }
        
        public static string Login1050 {
            get {
                return ResourceManager.GetString("Login1050", resourceCulture);
            }
        }
        
        public static string Login1051 {
            get {
                return ResourceManager.GetString("Login1051", resourceCulture);
            }
        }
        
        public static string Login1052 {
            get {
                return ResourceManager.GetString("Login1052", resourceCulture);
            }
        }
        
        public static string Login1101 {
            get {
                return ResourceManager.GetString("Login1101", resourceCulture);
            }
        }
        
        public static string Login1102 {
            get {
                return ResourceManager.GetString("Login1102", resourceCulture);
            }
        }
        
        public static string Login1103 {
            get {
                return ResourceManager.GetString("Login1103", resourceCulture);
            }
        }
        
        public static string Login1104 {
            get {
                return ResourceManager.GetString("Login1104", resourceCulture);
            }
        }
        
        public static string Login1105 {
            get {
                return ResourceManager.GetString("Login1105", resourceCulture);
            }
        }
        
        public static string Login1106 {
            get {
                return ResourceManager.GetString("Login1106", resourceCulture);
            }
        }
        
        public static string Login1107 {
            get {
                return ResourceManager.GetString("Login1107", resourceCulture);
            }
        }
        
        public static string Login1108 {
            get {
                return ResourceManager.GetString("Login1108", resourceCulture);
            }
        }
        
        public static string Login1109 {
            get {
                return ResourceManager.GetString("Login1109", resourceCulture);
            }
        }
        
        public static string Login1110 {
            get {
                return ResourceManager.GetString("Login1110", resourceCulture);
            }
        }
        
        public static string Login1111 {
            get {
                return ResourceManager.GetString("Login1111", resourceCulture);
            }
        }
        
        public static string Login1131 {
            get {
                return ResourceManager.GetString("Login1131", resourceCulture);
            }
        }
        
        public static string Login1132 {
            get {
                return ResourceManager.GetString("Login1132", resourceCulture);
            }
        }
        
        public static string Login1133 {
            get {
                return ResourceManager.GetString("Login1133", resourceCulture);
            }
        }
        
        public static string Login1134 {
            get {
                return ResourceManager.GetString("Login1134", resourceCulture);
            }
        }
        
        public static string Login1140 {
            get {
                return ResourceManager.GetString("Login1140", resourceCulture);
            }
        }
        
        public static string Login1141 {
            get {
                return ResourceManager.GetString("Login1141", resourceCulture);
            }
        }
        
        public static string Login1200 {
            get {
                return ResourceManager.GetString("Login1200", resourceCulture);
            }
        }
        
        public static string Login1201 {
            get {
                return ResourceManager.GetString("Login1201", resourceCulture);
            }
        }
        
        public static string Login1202 {
            get {
                return ResourceManager.GetString("Login1202", resourceCulture);
            }
        }
        
        public static string Login1203 {
            get {
                return ResourceManager.GetString("Login1203", resourceCulture);
            }
        }
        
        public static string Login1204 {
            get {
                return ResourceManager.GetString("Login1204", resourceCulture);
            }
        }
        
        public static string Login1205 {
            get {
                return ResourceManager.GetString("Login1205", resourceCulture);
            }
        }
        
        public static string Login1206 {
            get {
                return ResourceManager.GetString("Login1206", resourceCulture);
            }
        }
        
        public static string Login1207 {
            get {
                return ResourceManager.GetString("Login1207", resourceCulture);
            }
        }
        
        public static string Login1208 {
            get {
                return ResourceManager.GetString("Login1208", resourceCulture);
            }
        }
        
        public static string Login1209 {
            get {
                return ResourceManager.GetString("Login1209", resourceCulture);
            }
        }
        
        public static string Login1210 {
            get {
                return ResourceManager.GetString("Login1210", resourceCulture);
            }
        }
        
        public static string Login1211 {
            get {
                return ResourceManager.GetString("Login1211", resourceCulture);
            }
        }
        
        public static string Login1212 {
            get {
                return ResourceManager.GetString("Login1212", resourceCulture);
            }
        }
        
        public static string Login1213 {
            get {
                return ResourceManager.GetString("Login1213", resourceCulture);
            }
        }
        
        public static string Login1214 {
            get {
                return ResourceManager.GetString("Login1214", resourceCulture);
            }
        }
        
        public static string Login1215 {
            get {
                return ResourceManager.GetString("Login1215", resourceCulture);
            }
        }
        
        public static string Login1216 {
            get {
                return ResourceManager.GetString("Login1216", resourceCulture);
            }
        }
        
        public static string Login1217 {
            get {
                return ResourceManager.GetString("Login1217", resourceCulture);
            }
        }
        
        public static string Login1218 {
            get {
                return ResourceManager.GetString("Login1218", resourceCulture);
            }
        }
        
        public static string Login1219 {
            get {
                return ResourceManager.GetString("Login1219", resourceCulture);
            }
        }
        
        public static string Login1220 {
            get {
                return ResourceManager.GetString("Login1220", resourceCulture);
            }
        }
        
        public static string Login1221 {
            get {
                return ResourceManager.GetString("Login1221", resourceCulture);
            }
        }
        
        public static string Login1222 {
            get {
                return ResourceManager.GetString("Login1222", resourceCulture);
            }
        }
        
        public static string Login1223 {
            get {
                return ResourceManager.GetString("Login1223", resourceCulture);
            }
        }
        
        public static string Login1224 {
            get {
                return ResourceManager.GetString("Login1224", resourceCulture);
            }
        }
        
        public static string Login1225 {
            get {
                return ResourceManager.GetString("Login1225", resourceCulture);
            }
        }
        
        public static string Login1228 {
            get {
                return ResourceManager.GetString("Login1228", resourceCulture);
            }
        }
        
        public static string Login2001 {
            get {
                return ResourceManager.GetString("Login2001", resourceCulture);
            }
        }
        
        public static string Login2002 {
            get {
                return ResourceManager.GetString("Login2002", resourceCulture);
            }
        }
        
        public static string Login2003 {
            get {
                return ResourceManager.GetString("Login2003", resourceCulture);
            }
        }
        
        public static string Login2004 {
            get {
                return ResourceManager.GetString("Login2004", resourceCulture);
            }
        }
        
        public static string Login2005 {
            get {
                return ResourceManager.GetString("Login2005", resourceCulture);
            }
        }
        
        public static string Login2006 {
            get {
                return ResourceManager.GetString("Login2006", resourceCulture);
            }
        }
        
        public static string Login2007 {
            get {
                return ResourceManager.GetString("Login2007", resourceCulture);
            }
        }
        
        public static string Login22 {
            get {
                return ResourceManager.GetString("Login22", resourceCulture);
            }
        }
        
        public static string Login888 {
            get {
                return ResourceManager.GetString("Login888", resourceCulture);
            }
        }
        
        public static string LoginSureReLogin {
            get {
                return ResourceManager.GetString("LoginSureReLogin", resourceCulture);
            }
        }
        
        public static string MutexError {
            get {
                return ResourceManager.GetString("MutexError", resourceCulture);
            }
        }
        
        public static string NewPwdErrorReset {
            get {
                return ResourceManager.GetString("NewPwdErrorReset", resourceCulture);
            }
        }
        
        public static string NoAccount {
            get {
                return ResourceManager.GetString("NoAccount", resourceCulture);
            }
        }
        
        public static string NotDogNotReg {
            get {
                return ResourceManager.GetString("NotDogNotReg", resourceCulture);
            }
        }
        
        public static string NotDogNotRegFooter {
            get {
                return ResourceManager.GetString("NotDogNotRegFooter", resourceCulture);
            }
        }
        
        public static string NotDogNotRegTitle {
            get {
                return ResourceManager.GetString("NotDogNotRegTitle", resourceCulture);
            }
        }
        
        public static string OldPwdErrorReInput {
            get {
                return ResourceManager.GetString("OldPwdErrorReInput", resourceCulture);
            }
        }
        
        public static string OneBrowserOneProduct {
            get {
                return ResourceManager.GetString("OneBrowserOneProduct", resourceCulture);
            }
        }
        
        public static string PwdChangedRemember {
            get {
                return ResourceManager.GetString("PwdChangedRemember", resourceCulture);
            }
        }
        
        public static string SetPwdThan6 {
            get {
                return ResourceManager.GetString("SetPwdThan6", resourceCulture);
            }
        }
        
        public static string SSOAutoLogin {
            get {
                return ResourceManager.GetString("SSOAutoLogin", resourceCulture);
            }
        }
        
        public static string TooManyUsers {
            get {
                return ResourceManager.GetString("TooManyUsers", resourceCulture);
            }
        }
        
        public static string WelcomeEditUser {
            get {
                return ResourceManager.GetString("WelcomeEditUser", resourceCulture);
            }
        }
        
        public static string WelcomeReg {
            get {
                return ResourceManager.GetString("WelcomeReg", resourceCulture);
            }
        }
    }
}
