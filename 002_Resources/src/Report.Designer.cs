namespace Resources {
    /// <summary>
    ///   分類型物件，用於查閱當地語系字串等等的資源。
    /// </summary>
    // 這類別是自動產生的，經由
    // StronglyTypedResourceBuilder 工具
    // 類別透過 ResGen 或 Visual Studio 這類工具產生。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，
    // 然後重新執行 ResGen
    // (利用 /str 選項) 或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Report {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Report() {
        }
        
        /// <summary>
        ///   傳回這個類別所使用的快取 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Report", typeof(Report).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對
        ///   所有使用這個強類型資源類別的資源查閱執行
        ///   覆寫。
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

        
        
        public static string Report1001 {
            get {
                return ResourceManager.GetString("Report1001", resourceCulture);
            }
        }

        public static string Report1002 {
            get {
                return ResourceManager.GetString("Report1002", resourceCulture);
            }
        }
        
        
        public static string Report1003 {
            get {
                return ResourceManager.GetString("Report1003", resourceCulture);
            }
        }
        
        public static string Report1004 {
            get {
                return ResourceManager.GetString("Report1004", resourceCulture);
            }
        }
        
        public static string Report1005 {
            get {
                return ResourceManager.GetString("Report1005", resourceCulture);
            }
        }
        
        public static string Report1006 {
            get {
                return ResourceManager.GetString("Report1006", resourceCulture);
            }
        }
        
        public static string Report1007 {
            get {
                return ResourceManager.GetString("Report1007", resourceCulture);
            }
        }
        
        public static string Report1008 {
            get {
                return ResourceManager.GetString("Report1008", resourceCulture);
            }
        }
        
        public static string Report1009 {
            get {
                return ResourceManager.GetString("Report1009", resourceCulture);
            }
        }
        
        public static string Report1010 {
            get {
                return ResourceManager.GetString("Report1010", resourceCulture);
            }
        }
        
        public static string Report1011 {
            get {
                return ResourceManager.GetString("Report1011", resourceCulture);
            }
        }
        
        public static string Report1012 {
            get {
                return ResourceManager.GetString("Report1012", resourceCulture);
            }
        }
        
        public static string Report1013 {
            get {
                return ResourceManager.GetString("Report1013", resourceCulture);
            }
        }
        
        public static string Report1014 {
            get {
                return ResourceManager.GetString("Report1014", resourceCulture);
            }
        }
        
        public static string Report1015 {
            get {
                return ResourceManager.GetString("Report1015", resourceCulture);
            }
        }
        
        public static string Report1016 {
            get {
                return ResourceManager.GetString("Report1016", resourceCulture);
            }
        }
        
        public static string Report1017 {
            get {
                return ResourceManager.GetString("Report1017", resourceCulture);
            }
        }
        
        public static string Report1018 {
            get {
                return ResourceManager.GetString("Report1018", resourceCulture);
            }
        }
        
        public static string Report1019 {
            get {
                return ResourceManager.GetString("Report1019", resourceCulture);
            }
        }
        
        public static string Report1020 {
            get {
                return ResourceManager.GetString("Report1020", resourceCulture);
            }
        }
        
        public static string Report1021 {
            get {
                return ResourceManager.GetString("Report1021", resourceCulture);
            }
        }
        
        public static string Report1022 {
            get {
                return ResourceManager.GetString("Report1022", resourceCulture);
            }
        }
        
        public static string Report1023 {
            get {
                return ResourceManager.GetString("Report1023", resourceCulture);
            }
        }
        
        public static string Report1024 {
            get {
                return ResourceManager.GetString("Report1024", resourceCulture);
            }
        }
        
        public static string Report1025 {
            get {
                return ResourceManager.GetString("Report1025", resourceCulture);
            }
        }
        
        public static string Report1026 {
            get {
                return ResourceManager.GetString("Report1026", resourceCulture);
            }
        }
        
        public static string Report1027 {
            get {
                return ResourceManager.GetString("Report1027", resourceCulture);
            }
        }
        
        public static string Report1028 {
            get {
                return ResourceManager.GetString("Report1028", resourceCulture);
            }
        }
        
        public static string Report2001 {
            get {
                return ResourceManager.GetString("Report2001", resourceCulture);
            }
        }
        
        public static string Report2002 {
            get {
                return ResourceManager.GetString("Report2002", resourceCulture);
            }
        }
        
        public static string Report2003 {
            get {
                return ResourceManager.GetString("Report2003", resourceCulture);
            }
        }
        
        public static string Report2004 {
            get {
                return ResourceManager.GetString("Report2004", resourceCulture);
            }
        }
        
        public static string Report2005 {
            get {
                return ResourceManager.GetString("Report2005", resourceCulture);
            }
        }
        
        public static string Report2006 {
            get {
                return ResourceManager.GetString("Report2006", resourceCulture);
            }
        }
        
        public static string Report2007 {
            get {
                return ResourceManager.GetString("Report2007", resourceCulture);
            }
        }
        
        public static string Report2008 {
            get {
                return ResourceManager.GetString("Report2008", resourceCulture);
            }
        }
        
        public static string Report2009 {
            get {
                return ResourceManager.GetString("Report2009", resourceCulture);
            }
        }
        
        public static string Report2010 {
            get {
                return ResourceManager.GetString("Report2010", resourceCulture);
            }
        }
        
        public static string Report2011 {
            get {
                return ResourceManager.GetString("Report2011", resourceCulture);
            }
        }
        
        public static string Report2012 {
            get {
                return ResourceManager.GetString("Report2012", resourceCulture);
            }
        }
        
        public static string Report2013 {
            get {
                return ResourceManager.GetString("Report2013", resourceCulture);
            }
        }
        
        public static string Report2014 {
            get {
                return ResourceManager.GetString("Report2014", resourceCulture);
            }
        }
        
        public static string Report2015 {
            get {
                return ResourceManager.GetString("Report2015", resourceCulture);
            }
        }
        
        public static string Report2016 {
            get {
                return ResourceManager.GetString("Report2016", resourceCulture);
            }
        }
        
        public static string Report2017 {
            get {
                return ResourceManager.GetString("Report2017", resourceCulture);
            }
        }
        
        public static string Report2018 {
            get {
                return ResourceManager.GetString("Report2018", resourceCulture);
            }
        }
        
        public static string Report2019 {
            get {
                return ResourceManager.GetString("Report2019", resourceCulture);
            }
        }
        
        public static string Report2020 {
            get {
                return ResourceManager.GetString("Report2020", resourceCulture);
            }
        }
        
        public static string Report2021 {
            get {
                return ResourceManager.GetString("Report2021", resourceCulture);
            }
        }
        
        public static string Report2022 {
            get {
                return ResourceManager.GetString("Report2022", resourceCulture);
            }
        }
        
        public static string Report2023 {
            get {
                return ResourceManager.GetString("Report2023", resourceCulture);
            }
        }
        
        public static string Report2024 {
            get {
                return ResourceManager.GetString("Report2024", resourceCulture);
            }
        }
        
        public static string Report2025 {
            get {
                return ResourceManager.GetString("Report2025", resourceCulture);
            }
        }
        
        public static string Report2026 {
            get {
                return ResourceManager.GetString("Report2026", resourceCulture);
            }
        }
        
        public static string Report2027 {
            get {
                return ResourceManager.GetString("Report2027", resourceCulture);
            }
        }
        
        public static string Report2028 {
            get {
                return ResourceManager.GetString("Report2028", resourceCulture);
            }
        }
        
        public static string Report2029 {
            get {
                return ResourceManager.GetString("Report2029", resourceCulture);
            }
        }
        
        public static string Report2030 {
            get {
                return ResourceManager.GetString("Report2030", resourceCulture);
            }
        }
        
        public static string Report2031 {
            get {
                return ResourceManager.GetString("Report2031", resourceCulture);
            }
        }
        
        public static string Report2032 {
            get {
                return ResourceManager.GetString("Report2032", resourceCulture);
            }
        }
        
        public static string Report2033 {
            get {
                return ResourceManager.GetString("Report2033", resourceCulture);
            }
        }
        
        public static string Report2034 {
            get {
                return ResourceManager.GetString("Report2034", resourceCulture);
            }
        }
        
        public static string Report2035 {
            get {
                return ResourceManager.GetString("Report2035", resourceCulture);
            }
        }
        
        public static string Report2036 {
            get {
                return ResourceManager.GetString("Report2036", resourceCulture);
            }
        }
        
        public static string Report2037 {
            get {
                return ResourceManager.GetString("Report2037", resourceCulture);
            }
        }
        
        public static string Report2038 {
            get {
                return ResourceManager.GetString("Report2038", resourceCulture);
            }
        }
        
        public static string Report2039 {
            get {
                return ResourceManager.GetString("Report2039", resourceCulture);
            }
        }
        
        public static string Report2040 {
            get {
                return ResourceManager.GetString("Report2040", resourceCulture);
            }
        }
        
        public static string Report2041 {
            get {
                return ResourceManager.GetString("Report2041", resourceCulture);
            }
        }
        
        public static string Report2042 {
            get {
                return ResourceManager.GetString("Report2042", resourceCulture);
            }
        }
        
        public static string Report2043 {
            get {
                return ResourceManager.GetString("Report2043", resourceCulture);
            }
        }
        
        public static string Report2044 {
            get {
                return ResourceManager.GetString("Report2044", resourceCulture);
            }
        }
        
        public static string Report2045 {
            get {
                return ResourceManager.GetString("Report2045", resourceCulture);
            }
        }
        
        public static string Report2046 {
            get {
                return ResourceManager.GetString("Report2046", resourceCulture);
            }
        }
        
        public static string Report2047 {
            get {
                return ResourceManager.GetString("Report2047", resourceCulture);
            }
        }
        
        public static string Report2048 {
            get {
                return ResourceManager.GetString("Report2048", resourceCulture);
            }
        }
        
        public static string Report2049 {
            get {
                return ResourceManager.GetString("Report2049", resourceCulture);
            }
        }
        
        public static string Report2050 {
            get {
                return ResourceManager.GetString("Report2050", resourceCulture);
            }
        }
        
        public static string Report2051 {
            get {
                return ResourceManager.GetString("Report2051", resourceCulture);
            }
        }
        
        public static string Report2052 {
            get {
                return ResourceManager.GetString("Report2052", resourceCulture);
            }
        }
        
        public static string Report2053 {
            get {
                return ResourceManager.GetString("Report2053", resourceCulture);
            }
        }
        
        public static string Report2054 {
            get {
                return ResourceManager.GetString("Report2054", resourceCulture);
            }
        }
        
        public static string Report2055 {
            get {
                return ResourceManager.GetString("Report2055", resourceCulture);
            }
        }
        
        public static string Report2056 {
            get {
                return ResourceManager.GetString("Report2056", resourceCulture);
            }
        }
        
        public static string Report2057 {
            get {
                return ResourceManager.GetString("Report2057", resourceCulture);
            }
        }
        
        public static string Report2058 {
            get {
                return ResourceManager.GetString("Report2058", resourceCulture);
            }
        }
        
        public static string Report2059 {
            get {
                return ResourceManager.GetString("Report2059", resourceCulture);
            }
        }
        
        public static string Report2060 {
            get {
                return ResourceManager.GetString("Report2060", resourceCulture);
            }
        }
        
        public static string Report2061 {
            get {
                return ResourceManager.GetString("Report2061", resourceCulture);
            }
        }
        
        public static string Report2062 {
            get {
                return ResourceManager.GetString("Report2062", resourceCulture);
            }
        }
        
        public static string Report2063 {
            get {
                return ResourceManager.GetString("Report2063", resourceCulture);
            }
        }
        
        public static string Report2064 {
            get {
                return ResourceManager.GetString("Report2064", resourceCulture);
            }
        }
        
        public static string Report2065 {
            get {
                return ResourceManager.GetString("Report2065", resourceCulture);
            }
        }
        
        public static string Report2066 {
            get {
                return ResourceManager.GetString("Report2066", resourceCulture);
            }
        }
        
        public static string Report2067 {
            get {
                return ResourceManager.GetString("Report2067", resourceCulture);
            }
        }
        
        public static string Report2068 {
            get {
                return ResourceManager.GetString("Report2068", resourceCulture);
            }
        }
        
        public static string Report2069 {
            get {
                return ResourceManager.GetString("Report2069", resourceCulture);
            }
        }
        
        public static string Report2070 {
            get {
                return ResourceManager.GetString("Report2070", resourceCulture);
            }
        }
        
        public static string Report2071 {
            get {
                return ResourceManager.GetString("Report2071", resourceCulture);
            }
        }
        
        public static string Report2072 {
            get {
                return ResourceManager.GetString("Report2072", resourceCulture);
            }
        }
        
        public static string Report2073 {
            get {
                return ResourceManager.GetString("Report2073", resourceCulture);
            }
        }
        
        public static string Report2074 {
            get {
                return ResourceManager.GetString("Report2074", resourceCulture);
            }
        }
        
        public static string Report2075 {
            get {
                return ResourceManager.GetString("Report2075", resourceCulture);
            }
        }
        
        public static string Report2076 {
            get {
                return ResourceManager.GetString("Report2076", resourceCulture);
            }
        }
        
        public static string Report2077 {
            get {
                return ResourceManager.GetString("Report2077", resourceCulture);
            }
        }
        
        public static string Report2078 {
            get {
                return ResourceManager.GetString("Report2078", resourceCulture);
            }
        }
        
        public static string Report3000 {
            get {
                return ResourceManager.GetString("Report3000", resourceCulture);
            }
        }
        
        public static string Report3001 {
            get {
                return ResourceManager.GetString("Report3001", resourceCulture);
            }
        }
        
        public static string Report3002 {
            get {
                return ResourceManager.GetString("Report3002", resourceCulture);
            }
        }
        
        public static string Report3003 {
            get {
                return ResourceManager.GetString("Report3003", resourceCulture);
            }
        }
        
        public static string Report3004 {
            get {
                return ResourceManager.GetString("Report3004", resourceCulture);
            }
        }
        
        public static string Report3005 {
            get {
                return ResourceManager.GetString("Report3005", resourceCulture);
            }
        }
        
        public static string Report3006 {
            get {
                return ResourceManager.GetString("Report3006", resourceCulture);
            }
        }
        
        public static string Report3007 {
            get {
                return ResourceManager.GetString("Report3007", resourceCulture);
            }
        }
        
        public static string Report3008 {
            get {
                return ResourceManager.GetString("Report3008", resourceCulture);
            }
        }
        
        public static string Report3009 {
            get {
                return ResourceManager.GetString("Report3009", resourceCulture);
            }
        }
        
        public static string Report3010 {
            get {
                return ResourceManager.GetString("Report3010", resourceCulture);
            }
        }
        
        public static string Report3011 {
            get {
                return ResourceManager.GetString("Report3011", resourceCulture);
            }
        }
        
        public static string Report3012 {
            get {
                return ResourceManager.GetString("Report3012", resourceCulture);
            }
        }
        
        public static string Report3013 {
            get {
                return ResourceManager.GetString("Report3013", resourceCulture);
            }
        }
        
        public static string Report3014 {
            get {
                return ResourceManager.GetString("Report3014", resourceCulture);
            }
        }
        
        public static string Report3015 {
            get {
                return ResourceManager.GetString("Report3015", resourceCulture);
            }
        }
        
        public static string Report3016 {
            get {
                return ResourceManager.GetString("Report3016", resourceCulture);
            }
        }
        
        public static string Report3017 {
            get {
                return ResourceManager.GetString("Report3017", resourceCulture);
            }
        }
        
        public static string Report3018 {
            get {
                return ResourceManager.GetString("Report3018", resourceCulture);
            }
        }
        
        public static string Report3019 {
            get {
                return ResourceManager.GetString("Report3019", resourceCulture);
            }
        }
        
        public static string Report3020 {
            get {
                return ResourceManager.GetString("Report3020", resourceCulture);
            }
        }
        
        public static string Report3021 {
            get {
                return ResourceManager.GetString("Report3021", resourceCulture);
            }
        }
        
        public static string Report3022 {
            get {
                return ResourceManager.GetString("Report3022", resourceCulture);
            }
        }
        
        public static string Report3023 {
            get {
                return ResourceManager.GetString("Report3023", resourceCulture);
            }
        }
        
        public static string Report3024 {
            get {
                return ResourceManager.GetString("Report3024", resourceCulture);
            }
        }
        
        public static string Report3025 {
            get {
                return ResourceManager.GetString("Report3025", resourceCulture);
            }
        }
        
        public static string Report3026 {
            get {
                return ResourceManager.GetString("Report3026", resourceCulture);
            }
        }
        
        public static string Report3027 {
            get {
                return ResourceManager.GetString("Report3027", resourceCulture);
            }
        }
        
        public static string Report3028 {
            get {
                return ResourceManager.GetString("Report3028", resourceCulture);
            }
        }
        
        public static string Report3029 {
            get {
                return ResourceManager.GetString("Report3029", resourceCulture);
            }
        }
        
        public static string Report3030 {
            get {
                return ResourceManager.GetString("Report3030", resourceCulture);
            }
        }
        
        public static string Report3031 {
            get {
                return ResourceManager.GetString("Report3031", resourceCulture);
            }
        }
        
        public static string Report3032 {
            get {
                return ResourceManager.GetString("Report3032", resourceCulture);
            }
        }
        
        public static string Report3033 {
            get {
                return ResourceManager.GetString("Report3033", resourceCulture);
            }
        }
        
        public static string Report3034 {
            get {
                return ResourceManager.GetString("Report3034", resourceCulture);
            }
        }
        
        public static string Report3035 {
            get {
                return ResourceManager.GetString("Report3035", resourceCulture);
            }
        }
        
        public static string Report3036 {
            get {
                return ResourceManager.GetString("Report3036", resourceCulture);
            }
        }
        
        public static string Report3037 {
            get {
                return ResourceManager.GetString("Report3037", resourceCulture);
            }
        }
        
        public static string Report3038 {
            get {
                return ResourceManager.GetString("Report3038", resourceCulture);
            }
        }
        
        public static string Report3039 {
            get {
                return ResourceManager.GetString("Report3039", resourceCulture);
            }
        }
        
        public static string Report3040 {
            get {
                return ResourceManager.GetString("Report3040", resourceCulture);
            }
        }
        
        public static string Report3041 {
            get {
                return ResourceManager.GetString("Report3041", resourceCulture);
            }
        }
        
        public static string Report3042 {
            get {
                return ResourceManager.GetString("Report3042", resourceCulture);
            }
        }
        
        public static string Report3043 {
            get {
                return ResourceManager.GetString("Report3043", resourceCulture);
            }
        }
        
        public static string Report3044 {
            get {
                return ResourceManager.GetString("Report3044", resourceCulture);
            }
        }
        
        public static string Report3045 {
            get {
                return ResourceManager.GetString("Report3045", resourceCulture);
            }
        }
        
        public static string Report3046 {
            get {
                return ResourceManager.GetString("Report3046", resourceCulture);
            }
        }
        
        public static string Report3047 {
            get {
                return ResourceManager.GetString("Report3047", resourceCulture);
            }
        }
        
        public static string Report3048 {
            get {
                return ResourceManager.GetString("Report3048", resourceCulture);
            }
        }
        
        public static string Report3049 {
            get {
                return ResourceManager.GetString("Report3049", resourceCulture);
            }
        }
        
        public static string Report3050 {
            get {
                return ResourceManager.GetString("Report3050", resourceCulture);
            }
        }
        
        public static string Report3051 {
            get {
                return ResourceManager.GetString("Report3051", resourceCulture);
            }
        }
        
        public static string Report3052 {
            get {
                return ResourceManager.GetString("Report3052", resourceCulture);
            }
        }
        
        public static string Report3053 {
            get {
                return ResourceManager.GetString("Report3053", resourceCulture);
            }
        }
        
        public static string Report3054 {
            get {
                return ResourceManager.GetString("Report3054", resourceCulture);
            }
        }
        
        public static string Report3055 {
            get {
                return ResourceManager.GetString("Report3055", resourceCulture);
            }
        }
        
        public static string Report3056 {
            get {
                return ResourceManager.GetString("Report3056", resourceCulture);
            }
        }
        
        public static string Report3057 {
            get {
                return ResourceManager.GetString("Report3057", resourceCulture);
            }
        }
        
        public static string Report3058 {
            get {
                return ResourceManager.GetString("Report3058", resourceCulture);
            }
        }
        
        public static string Report3059 {
            get {
                return ResourceManager.GetString("Report3059", resourceCulture);
            }
        }
        
        public static string Report3060 {
            get {
                return ResourceManager.GetString("Report3060", resourceCulture);
            }
        }
        
        public static string Report3061 {
            get {
                return ResourceManager.GetString("Report3061", resourceCulture);
            }
        }
        
        public static string Report3062 {
            get {
                return ResourceManager.GetString("Report3062", resourceCulture);
            }
        }
        
        public static string Report3063 {
            get {
                return ResourceManager.GetString("Report3063", resourceCulture);
            }
        }
        
        public static string Report3064 {
            get {
                return ResourceManager.GetString("Report3064", resourceCulture);
            }
        }
        
        public static string Report3065 {
            get {
                return ResourceManager.GetString("Report3065", resourceCulture);
            }
        }
        
        public static string Report3066 {
            get {
                return ResourceManager.GetString("Report3066", resourceCulture);
            }
        }
        
        public static string Report3067 {
            get {
                return ResourceManager.GetString("Report3067", resourceCulture);
            }
        }
        
        public static string Report3068 {
            get {
                return ResourceManager.GetString("Report3068", resourceCulture);
            }
        }
        
        public static string Report3069 {
            get {
                return ResourceManager.GetString("Report3069", resourceCulture);
            }
        }
        
        public static string Report3070 {
            get {
                return ResourceManager.GetString("Report3070", resourceCulture);
            }
        }
        
        public static string Report3071 {
            get {
                return ResourceManager.GetString("Report3071", resourceCulture);
            }
        }
        
        public static string Report3072 {
            get {
                return ResourceManager.GetString("Report3072", resourceCulture);
            }
        }
        
        public static string Report3073 {
            get {
                return ResourceManager.GetString("Report3073", resourceCulture);
            }
        }
        
        public static string Report3074 {
            get {
                return ResourceManager.GetString("Report3074", resourceCulture);
            }
        }
        
        public static string Report3075 {
            get {
                return ResourceManager.GetString("Report3075", resourceCulture);
            }
        }
        
        public static string Report3076 {
            get {
                return ResourceManager.GetString("Report3076", resourceCulture);
            }
        }
        
        public static string Report3077 {
            get {
                return ResourceManager.GetString("Report3077", resourceCulture);
            }
        }
        
        public static string Report3078 {
            get {
                return ResourceManager.GetString("Report3078", resourceCulture);
            }
        }
        
        public static string Report3079 {
            get {
                return ResourceManager.GetString("Report3079", resourceCulture);
            }
        }
        
        public static string Report3080 {
            get {
                return ResourceManager.GetString("Report3080", resourceCulture);
            }
        }
        
        public static string Report3081 {
            get {
                return ResourceManager.GetString("Report3081", resourceCulture);
            }
        }
        
        public static string Report3082 {
            get {
                return ResourceManager.GetString("Report3082", resourceCulture);
            }
        }
        
        public static string Report3083 {
            get {
                return ResourceManager.GetString("Report3083", resourceCulture);
            }
        }
        
        public static string Report3084 {
            get {
                return ResourceManager.GetString("Report3084", resourceCulture);
            }
        }
        
        public static string Report3085 {
            get {
                return ResourceManager.GetString("Report3085", resourceCulture);
            }
        }
        
        public static string Report3086 {
            get {
                return ResourceManager.GetString("Report3086", resourceCulture);
            }
        }
        
        public static string Report3087 {
            get {
                return ResourceManager.GetString("Report3087", resourceCulture);
            }
        }
        
        public static string Report3088 {
            get {
                return ResourceManager.GetString("Report3088", resourceCulture);
            }
        }
        
        public static string Report3089 {
            get {
                return ResourceManager.GetString("Report3089", resourceCulture);
            }
        }
        
        public static string Report3090 {
            get {
                return ResourceManager.GetString("Report3090", resourceCulture);
            }
        }
        
        public static string Report3091 {
            get {
                return ResourceManager.GetString("Report3091", resourceCulture);
            }
        }
        
        public static string Report3092 {
            get {
                return ResourceManager.GetString("Report3092", resourceCulture);
            }
        }
        
        public static string Report3093 {
            get {
                return ResourceManager.GetString("Report3093", resourceCulture);
            }
        }
        
        public static string Report3094 {
            get {
                return ResourceManager.GetString("Report3094", resourceCulture);
            }
        }
        
        public static string Report3095 {
            get {
                return ResourceManager.GetString("Report3095", resourceCulture);
            }
        }
        
        public static string Report3096 {
            get {
                return ResourceManager.GetString("Report3096", resourceCulture);
            }
        }
        
        public static string Report3097 {
            get {
                return ResourceManager.GetString("Report3097", resourceCulture);
            }
        }
        
        public static string Report3098 {
            get {
                return ResourceManager.GetString("Report3098", resourceCulture);
            }
        }
        
        public static string Report3099 {
            get {
                return ResourceManager.GetString("Report3099", resourceCulture);
            }
        }
        
        public static string Report3100 {
            get {
                return ResourceManager.GetString("Report3100", resourceCulture);
            }
        }
        
        public static string Report3101 {
            get {
                return ResourceManager.GetString("Report3101", resourceCulture);
            }
        }
        
        public static string Report3102 {
            get {
                return ResourceManager.GetString("Report3102", resourceCulture);
            }
        }
        
        public static string Report3103 {
            get {
                return ResourceManager.GetString("Report3103", resourceCulture);
            }
        }
        
        public static string Report3104 {
            get {
                return ResourceManager.GetString("Report3104", resourceCulture);
            }
        }
        
        public static string Report3105 {
            get {
                return ResourceManager.GetString("Report3105", resourceCulture);
            }
        }
        
        public static string Report3106 {
            get {
                return ResourceManager.GetString("Report3106", resourceCulture);
            }
        }
        
        public static string Report3107 {
            get {
                return ResourceManager.GetString("Report3107", resourceCulture);
            }
        }
        
        public static string Report3110 {
            get {
                return ResourceManager.GetString("Report3110", resourceCulture);
            }
        }
        
        public static string ReportIsAllRow {
            get {
                return ResourceManager.GetString("ReportIsAllRow", resourceCulture);
            }
        }
        
        public static string ReportOtherText {
            get {
                return ResourceManager.GetString("ReportOtherText", resourceCulture);
            }
        }
        
        public static string ReportOtherTitle {
            get {
                return ResourceManager.GetString("ReportOtherTitle", resourceCulture);
            }
        }
    }
}
