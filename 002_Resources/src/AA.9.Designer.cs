namespace Resources {
    public partial class AA {
        
        public static string AA11047 {
            get {
                return ResourceManager.GetString("AA11047", resourceCulture);
            }
        }
        
        public static string AA11048 {
            get {
                return ResourceManager.GetString("AA11048", resourceCulture);
            }
        }
        
        public static string AA11049 {
            get {
                return ResourceManager.GetString("AA11049", resourceCulture);
            }
        }
        
        public static string AA11050 {
            get {
                return ResourceManager.GetString("AA11050", resourceCulture);
            }
        }
        
        public static string AA11051 {
            get {
                return ResourceManager.GetString("AA11051", resourceCulture);
            }
        }
        
        public static string AA11052 {
            get {
                return ResourceManager.GetString("AA11052", resourceCulture);
            }
        }
        
        public static string AA11053 {
            get {
                return ResourceManager.GetString("AA11053", resourceCulture);
            }
        }
        
        public static string AA11054 {
            get {
                return ResourceManager.GetString("AA11054", resourceCulture);
            }
        }
        
        public static string AA11055 {
            get {
                return ResourceManager.GetString("AA11055", resourceCulture);
            }
        }
        
        public static string AA11056 {
            get {
                return ResourceManager.GetString("AA11056", resourceCulture);
            }
        }
        
        public static string AA11057 {
            get {
                return ResourceManager.GetString("AA11057", resourceCulture);
            }
        }
        
        public static string AA11058 {
            get {
                return ResourceManager.GetString("AA11058", resourceCulture);
            }
        }
        
        public static string AA11059 {
            get {
                return ResourceManager.GetString("AA11059", resourceCulture);
            }
        }
        
        public static string AA11060 {
            get {
                return ResourceManager.GetString("AA11060", resourceCulture);
            }
        }
        
        public static string AA11061 {
            get {
                return ResourceManager.GetString("AA11061", resourceCulture);
            }
        }
        
        public static string AA11062 {
            get {
                return ResourceManager.GetString("AA11062", resourceCulture);
            }
        }
        
        public static string AA11063 {
            get {
                return ResourceManager.GetString("AA11063", resourceCulture);
            }
        }
        
        public static string AA11064 {
            get {
                return ResourceManager.GetString("AA11064", resourceCulture);
            }
        }
        
        public static string AA11065 {
            get {
                return ResourceManager.GetString("AA11065", resourceCulture);
            }
        }
        
        public static string AA11066 {
            get {
                return ResourceManager.GetString("AA11066", resourceCulture);
            }
        }
        
        public static string AA11067 {
            get {
                return ResourceManager.GetString("AA11067", resourceCulture);
            }
        }
        
        public static string AA11068 {
            get {
                return ResourceManager.GetString("AA11068", resourceCulture);
            }
        }
        
        public static string AA11069 {
            get {
                return ResourceManager.GetString("AA11069", resourceCulture);
            }
        }
        
        public static string AA11070 {
            get {
                return ResourceManager.GetString("AA11070", resourceCulture);
            }
        }
        
        public static string AA11071 {
            get {
                return ResourceManager.GetString("AA11071", resourceCulture);
            }
        }
        
        public static string AA11072 {
            get {
                return ResourceManager.GetString("AA11072", resourceCulture);
            }
        }
        
        public static string AA11073 {
            get {
                return ResourceManager.GetString("AA11073", resourceCulture);
            }
        }
        
        public static string AA11074 {
            get {
                return ResourceManager.GetString("AA11074", resourceCulture);
            }
        }
        
        public static string AA11075 {
            get {
                return ResourceManager.GetString("AA11075", resourceCulture);
            }
        }
        
        public static string AA11076 {
            get {
                return ResourceManager.GetString("AA11076", resourceCulture);
            }
        }
        
        public static string AA11077 {
            get {
                return ResourceManager.GetString("AA11077", resourceCulture);
            }
        }
        
        public static string AA110776 {
            get {
                return ResourceManager.GetString("AA110776", resourceCulture);
            }
        }
        
        public static string AA110779 {
            get {
                return ResourceManager.GetString("AA110779", resourceCulture);
            }
        }
        
        public static string AA11078 {
            get {
                return ResourceManager.GetString("AA11078", resourceCulture);
            }
        }
        
        public static string AA11079 {
            get {
                return ResourceManager.GetString("AA11079", resourceCulture);
            }
        }
        
        public static string AA11080 {
            get {
                return ResourceManager.GetString("AA11080", resourceCulture);
            }
        }
        
        public static string AA11081 {
            get {
                return ResourceManager.GetString("AA11081", resourceCulture);
            }
        }
        
        public static string AA110819 {
            get {
                return ResourceManager.GetString("AA110819", resourceCulture);
            }
        }
        
        public static string AA11082 {
            get {
                return ResourceManager.GetString("AA11082", resourceCulture);
            }
        }
        
        public static string AA110820 {
            get {
                return ResourceManager.GetString("AA110820", resourceCulture);
            }
        }
        
        public static string AA110821 {
            get {
                return ResourceManager.GetString("AA110821", resourceCulture);
            }
        }
        
        public static string AA110822 {
            get {
                return ResourceManager.GetString("AA110822", resourceCulture);
            }
        }
        
        public static string AA110823 {
            get {
                return ResourceManager.GetString("AA110823", resourceCulture);
            }
        }
        
        public static string AA110824 {
            get {
                return ResourceManager.GetString("AA110824", resourceCulture);
            }
        }
        
        public static string AA110825 {
            get {
                return ResourceManager.GetString("AA110825", resourceCulture);
            }
        }
        
        public static string AA110826 {
            get {
                return ResourceManager.GetString("AA110826", resourceCulture);
            }
        }
        
        public static string AA110827 {
            get {
                return ResourceManager.GetString("AA110827", resourceCulture);
            }
        }
        
        public static string AA110828 {
            get {
                return ResourceManager.GetString("AA110828", resourceCulture);
            }
        }
        
        public static string AA110829 {
            get {
                return ResourceManager.GetString("AA110829", resourceCulture);
            }
        }
        
        public static string AA11083 {
            get {
                return ResourceManager.GetString("AA11083", resourceCulture);
            }
        }
        
        public static string AA110830 {
            get {
                return ResourceManager.GetString("AA110830", resourceCulture);
            }
        }
        
        public static string AA11084 {
            get {
                return ResourceManager.GetString("AA11084", resourceCulture);
            }
        }
        
        public static string AA11085 {
            get {
                return ResourceManager.GetString("AA11085", resourceCulture);
            }
        }
        
        public static string AA11086 {
            get {
                return ResourceManager.GetString("AA11086", resourceCulture);
            }
        }
        
        public static string AA11087 {
            get {
                return ResourceManager.GetString("AA11087", resourceCulture);
            }
        }
        
        public static string AA11088 {
            get {
                return ResourceManager.GetString("AA11088", resourceCulture);
            }
        }
        
        public static string AA11089 {
            get {
                return ResourceManager.GetString("AA11089", resourceCulture);
            }
        }
        
        public static string AA11090 {
            get {
                return ResourceManager.GetString("AA11090", resourceCulture);
            }
        }
        
        public static string AA11091 {
            get {
                return ResourceManager.GetString("AA11091", resourceCulture);
            }
        }
        
        public static string AA11092 {
            get {
                return ResourceManager.GetString("AA11092", resourceCulture);
            }
        }
        
        public static string AA11093 {
            get {
                return ResourceManager.GetString("AA11093", resourceCulture);
            }
        }
        
        public static string AA11094 {
            get {
                return ResourceManager.GetString("AA11094", resourceCulture);
            }
        }
        
        public static string AA11095 {
            get {
                return ResourceManager.GetString("AA11095", resourceCulture);
            }
        }
        
        public static string AA11096 {
            get {
                return ResourceManager.GetString("AA11096", resourceCulture);
            }
        }
        
        public static string AA11097 {
            get {
                return ResourceManager.GetString("AA11097", resourceCulture);
            }
        }
        
        public static string AA11098 {
            get {
                return ResourceManager.GetString("AA11098", resourceCulture);
            }
        }
        
        public static string AA11099 {
            get {
                return ResourceManager.GetString("AA11099", resourceCulture);
            }
        }
        
        public static string AA11100 {
            get {
                return ResourceManager.GetString("AA11100", resourceCulture);
            }
        }
        
        public static string AA111008 {
            get {
                return ResourceManager.GetString("AA111008", resourceCulture);
            }
        }
        
        public static string AA111009 {
            get {
                return ResourceManager.GetString("AA111009", resourceCulture);
            }
        }
        
        public static string AA11101 {
            get {
                return ResourceManager.GetString("AA11101", resourceCulture);
            }
        }
        
        public static string AA11102 {
            get {
                return ResourceManager.GetString("AA11102", resourceCulture);
            }
        }
        
        public static string AA111023 {
            get {
                return ResourceManager.GetString("AA111023", resourceCulture);
            }
        }
        
        public static string AA11103 {
            get {
                return ResourceManager.GetString("AA11103", resourceCulture);
            }
        }
        
        public static string AA11104 {
            get {
                return ResourceManager.GetString("AA11104", resourceCulture);
            }
        }
        
        public static string AA11105 {
            get {
                return ResourceManager.GetString("AA11105", resourceCulture);
            }
        }
        
        public static string AA11108 {
            get {
                return ResourceManager.GetString("AA11108", resourceCulture);
            }
        }
        
        public static string AA11109 {
            get {
                return ResourceManager.GetString("AA11109", resourceCulture);
            }
        }
        
        public static string AA11110 {
            get {
                return ResourceManager.GetString("AA11110", resourceCulture);
            }
        }
        
        public static string AA11111 {
            get {
                return ResourceManager.GetString("AA11111", resourceCulture);
            }
        }
        
        public static string AA11112 {
            get {
                return ResourceManager.GetString("AA11112", resourceCulture);
            }
        }
        
        public static string AA11113 {
            get {
                return ResourceManager.GetString("AA11113", resourceCulture);
            }
        }
        
        public static string AA11114 {
            get {
                return ResourceManager.GetString("AA11114", resourceCulture);
            }
        }
        
        public static string AA11115 {
            get {
                return ResourceManager.GetString("AA11115", resourceCulture);
            }
        }
        
        public static string AA11116 {
            get {
                return ResourceManager.GetString("AA11116", resourceCulture);
            }
        }
        
        public static string AA11117 {
            get {
                return ResourceManager.GetString("AA11117", resourceCulture);
            }
        }
        
        public static string AA11118 {
            get {
                return ResourceManager.GetString("AA11118", resourceCulture);
            }
        }
        
        public static string AA11119 {
            get {
                return ResourceManager.GetString("AA11119", resourceCulture);
            }
        }
        
        public static string AA11120 {
            get {
                return ResourceManager.GetString("AA11120", resourceCulture);
            }
        }
        
        public static string AA11121 {
            get {
                return ResourceManager.GetString("AA11121", resourceCulture);
            }
        }
        
        public static string AA11122 {
            get {
                return ResourceManager.GetString("AA11122", resourceCulture);
            }
        }
        
        public static string AA11123 {
            get {
                return ResourceManager.GetString("AA11123", resourceCulture);
            }
        }
        
        public static string AA11124 {
            get {
                return ResourceManager.GetString("AA11124", resourceCulture);
            }
        }
        
        public static string AA11125 {
            get {
                return ResourceManager.GetString("AA11125", resourceCulture);
            }
        }
        
        public static string AA11126 {
            get {
                return ResourceManager.GetString("AA11126", resourceCulture);
            }
        }
        
        public static string AA11127 {
            get {
                return ResourceManager.GetString("AA11127", resourceCulture);
            }
        }
        
        public static string AA11128 {
            get {
                return ResourceManager.GetString("AA11128", resourceCulture);
            }
        }
        
        public static string AA11129 {
            get {
                return ResourceManager.GetString("AA11129", resourceCulture);
            }
        }
        
        public static string AA11130 {
            get {
                return ResourceManager.GetString("AA11130", resourceCulture);
            }
        }
        
        public static string AA11131 {
            get {
                return ResourceManager.GetString("AA11131", resourceCulture);
            }
        }
        
        public static string AA11132 {
            get {
                return ResourceManager.GetString("AA11132", resourceCulture);
            }
        }
        
        public static string AA11133 {
            get {
                return ResourceManager.GetString("AA11133", resourceCulture);
            }
        }
        
        public static string AA11134 {
            get {
                return ResourceManager.GetString("AA11134", resourceCulture);
            }
        }
        
        public static string AA11135 {
            get {
                return ResourceManager.GetString("AA11135", resourceCulture);
            }
        }
        
        public static string AA11136 {
            get {
                return ResourceManager.GetString("AA11136", resourceCulture);
            }
        }
        
        public static string AA11137 {
            get {
                return ResourceManager.GetString("AA11137", resourceCulture);
            }
        }
        
        public static string AA11138 {
            get {
                return ResourceManager.GetString("AA11138", resourceCulture);
            }
        }
        
        public static string AA11139 {
            get {
                return ResourceManager.GetString("AA11139", resourceCulture);
            }
        }
        
        public static string AA11140 {
            get {
                return ResourceManager.GetString("AA11140", resourceCulture);
            }
        }
        
        public static string AA1114001 {
            get {
                return ResourceManager.GetString("AA1114001", resourceCulture);
            }
        }
        
        public static string AA11141 {
            get {
                return ResourceManager.GetString("AA11141", resourceCulture);
            }
        }
        
        public static string AA11142 {
            get {
                return ResourceManager.GetString("AA11142", resourceCulture);
            }
        }
        
        public static string AA11143 {
            get {
                return ResourceManager.GetString("AA11143", resourceCulture);
            }
        }
        
        public static string AA11144 {
            get {
                return ResourceManager.GetString("AA11144", resourceCulture);
            }
        }
        
        public static string AA11145 {
            get {
                return ResourceManager.GetString("AA11145", resourceCulture);
            }
        }
        
        public static string AA11146 {
            get {
                return ResourceManager.GetString("AA11146", resourceCulture);
            }
        }
        
        public static string AA11147 {
            get {
                return ResourceManager.GetString("AA11147", resourceCulture);
            }
        }
        
        public static string AA11148 {
            get {
                return ResourceManager.GetString("AA11148", resourceCulture);
            }
        }
        
        public static string AA11149 {
            get {
                return ResourceManager.GetString("AA11149", resourceCulture);
            }
        }
        
        public static string AA11156 {
            get {
                return ResourceManager.GetString("AA11156", resourceCulture);
            }
        }
        
        public static string AA11157 {
            get {
                return ResourceManager.GetString("AA11157", resourceCulture);
            }
        }
        
        public static string AA11158 {
            get {
                return ResourceManager.GetString("AA11158", resourceCulture);
            }
        }
        
        public static string AA11159 {
            get {
                return ResourceManager.GetString("AA11159", resourceCulture);
            }
        }
        
        public static string AA11160 {
            get {
                return ResourceManager.GetString("AA11160", resourceCulture);
            }
        }
        
        public static string AA11161 {
            get {
                return ResourceManager.GetString("AA11161", resourceCulture);
            }
        }
        
        public static string AA11162 {
            get {
                return ResourceManager.GetString("AA11162", resourceCulture);
            }
        }
        
        public static string AA11163 {
            get {
                return ResourceManager.GetString("AA11163", resourceCulture);
            }
        }
        
        public static string AA11164 {
            get {
                return ResourceManager.GetString("AA11164", resourceCulture);
            }
        }
        
        public static string AA11187 {
            get {
                return ResourceManager.GetString("AA11187", resourceCulture);
            }
        }
        
        public static string AA11188 {
            get {
                return ResourceManager.GetString("AA11188", resourceCulture);
            }
        }
        
        public static string AA11198 {
            get {
                return ResourceManager.GetString("AA11198", resourceCulture);
            }
        }
        
        public static string AA11769 {
            get {
                return ResourceManager.GetString("AA11769", resourceCulture);
            }
        }
        
        public static string AA11799 {
            get {
                return ResourceManager.GetString("AA11799", resourceCulture);
            }
        }
        
        public static string AA11800 {
            get {
                return ResourceManager.GetString("AA11800", resourceCulture);
            }
        }
        
        public static string AA11801 {
            get {
                return ResourceManager.GetString("AA11801", resourceCulture);
            }
        }
        
        public static string AA11802 {
            get {
                return ResourceManager.GetString("AA11802", resourceCulture);
            }
        }
        
        public static string AA11804 {
            get {
                return ResourceManager.GetString("AA11804", resourceCulture);
            }
        }
        
        public static string AA11805 {
            get {
                return ResourceManager.GetString("AA11805", resourceCulture);
            }
        }
        
        public static string AA11806 {
            get {
                return ResourceManager.GetString("AA11806", resourceCulture);
            }
        }
        
        public static string AA11807 {
            get {
                return ResourceManager.GetString("AA11807", resourceCulture);
            }
        }
        
        public static string AA11808 {
            get {
                return ResourceManager.GetString("AA11808", resourceCulture);
            }
        }
        
        public static string AA11809 {
            get {
                return ResourceManager.GetString("AA11809", resourceCulture);
            }
        }
        
        public static string AA11810 {
            get {
                return ResourceManager.GetString("AA11810", resourceCulture);
            }
        }
        
        public static string AA11811 {
            get {
                return ResourceManager.GetString("AA11811", resourceCulture);
            }
        }
        
        public static string AA11812 {
            get {
                return ResourceManager.GetString("AA11812", resourceCulture);
            }
        }
        
        public static string AA11813 {
            get {
                return ResourceManager.GetString("AA11813", resourceCulture);
            }
        }
        
        public static string AA11814 {
            get {
                return ResourceManager.GetString("AA11814", resourceCulture);
            }
        }
        
        public static string AA11815 {
            get {
                return ResourceManager.GetString("AA11815", resourceCulture);
            }
        }
        
        public static string AA11816 {
            get {
                return ResourceManager.GetString("AA11816", resourceCulture);
            }
        }
        
        public static string AA11817 {
            get {
                return ResourceManager.GetString("AA11817", resourceCulture);
            }
        }
        
        public static string AA11818 {
            get {
                return ResourceManager.GetString("AA11818", resourceCulture);
            }
        }
        
        public static string AA11889 {
            get {
                return ResourceManager.GetString("AA11889", resourceCulture);
            }
        }
        
        public static string AA11902 {
            get {
                return ResourceManager.GetString("AA11902", resourceCulture);
            }
        }
        
        public static string AA11904 {
            get {
                return ResourceManager.GetString("AA11904", resourceCulture);
            }
        }
        
        public static string AA11905 {
            get {
                return ResourceManager.GetString("AA11905", resourceCulture);
            }
        }
        
        public static string AA11906 {
            get {
                return ResourceManager.GetString("AA11906", resourceCulture);
            }
        }
        
        public static string AA11907 {
            get {
                return ResourceManager.GetString("AA11907", resourceCulture);
            }
        }
        
        public static string AA11908 {
            get {
                return ResourceManager.GetString("AA11908", resourceCulture);
            }
        }
        
        public static string AA11909 {
            get {
                return ResourceManager.GetString("AA11909", resourceCulture);
            }
        }
        
        public static string AA11910 {
            get {
                return ResourceManager.GetString("AA11910", resourceCulture);
            }
        }
        
        public static string AA11911 {
            get {
                return ResourceManager.GetString("AA11911", resourceCulture);
            }
        }
        
        public static string AA11912 {
            get {
                return ResourceManager.GetString("AA11912", resourceCulture);
            }
        }
        
        public static string AA11913 {
            get {
                return ResourceManager.GetString("AA11913", resourceCulture);
            }
        }
        
        public static string AA11914 {
            get {
                return ResourceManager.GetString("AA11914", resourceCulture);
            }
        }
        
        public static string AA11915 {
            get {
                return ResourceManager.GetString("AA11915", resourceCulture);
            }
        }
        
        public static string AA11916 {
            get {
                return ResourceManager.GetString("AA11916", resourceCulture);
            }
        }
        
        public static string AA11917 {
            get {
                return ResourceManager.GetString("AA11917", resourceCulture);
            }
        }
        
        public static string AA11919 {
            get {
                return ResourceManager.GetString("AA11919", resourceCulture);
            }
        }
        
        public static string AA11920 {
            get {
                return ResourceManager.GetString("AA11920", resourceCulture);
            }
        }
        
        public static string AA11921 {
            get {
                return ResourceManager.GetString("AA11921", resourceCulture);
            }
        }
        
        public static string AA11922 {
            get {
                return ResourceManager.GetString("AA11922", resourceCulture);
            }
        }
        
        public static string AA11923 {
            get {
                return ResourceManager.GetString("AA11923", resourceCulture);
            }
        }
        
        public static string AA11924 {
            get {
                return ResourceManager.GetString("AA11924", resourceCulture);
            }
        }
        
        public static string AA11925 {
            get {
                return ResourceManager.GetString("AA11925", resourceCulture);
            }
        }
        
        public static string AA11926 {
            get {
                return ResourceManager.GetString("AA11926", resourceCulture);
            }
        }
        
        public static string AA11927 {
            get {
                return ResourceManager.GetString("AA11927", resourceCulture);
            }
        }
        
        public static string AA11928 {
            get {
                return ResourceManager.GetString("AA11928", resourceCulture);
            }
        }
        
        public static string AA11929 {
            get {
                return ResourceManager.GetString("AA11929", resourceCulture);
            }
        }
        
        public static string AA11930 {
            get {
                return ResourceManager.GetString("AA11930", resourceCulture);
            }
        }
        
        public static string AA1301001 {
            get {
                return ResourceManager.GetString("AA1301001", resourceCulture);
            }
        }
        
        public static string AA1301002 {
            get {
                return ResourceManager.GetString("AA1301002", resourceCulture);
            }
        }
        
        public static string AA1301003 {
            get {
                return ResourceManager.GetString("AA1301003", resourceCulture);
            }
        }
        
        public static string AA1301004 {
            get {
                return ResourceManager.GetString("AA1301004", resourceCulture);
            }
        }
        
        public static string AA1301005 {
            get {
                return ResourceManager.GetString("AA1301005", resourceCulture);
            }
        }
        
        public static string AA1301006 {
            get {
                return ResourceManager.GetString("AA1301006", resourceCulture);
            }
        }
        
        public static string AA1301007 {
            get {
                return ResourceManager.GetString("AA1301007", resourceCulture);
            }
        }
        
        public static string AA1301008 {
            get {
                return ResourceManager.GetString("AA1301008", resourceCulture);
            }
        }
        
        public static string AA1301009 {
            get {
                return ResourceManager.GetString("AA1301009", resourceCulture);
            }
        }
        
        public static string AA1301010 {
            get {
                return ResourceManager.GetString("AA1301010", resourceCulture);
            }
        }
        
        public static string AA1301011 {
            get {
                return ResourceManager.GetString("AA1301011", resourceCulture);
            }
        }
        
        public static string AA1301012 {
            get {
                return ResourceManager.GetString("AA1301012", resourceCulture);
            }
        }
        
        public static string AA1301013 {
            get {
                return ResourceManager.GetString("AA1301013", resourceCulture);
            }
        }
        
        public static string AA1301014 {
            get {
                return ResourceManager.GetString("AA1301014", resourceCulture);
            }
        }
        
        public static string AA1301015 {
            get {
                return ResourceManager.GetString("AA1301015", resourceCulture);
            }
        }
        
        public static string AA1301016 {
            get {
                return ResourceManager.GetString("AA1301016", resourceCulture);
            }
        }
        
        public static string AA1301017 {
            get {
                return ResourceManager.GetString("AA1301017", resourceCulture);
            }
        }
        
        public static string AA1301018 {
            get {
                return ResourceManager.GetString("AA1301018", resourceCulture);
            }
        }
        
        public static string AA1301019 {
            get {
                return ResourceManager.GetString("AA1301019", resourceCulture);
            }
        }
        
        public static string AA130116 {
            get {
                return ResourceManager.GetString("AA130116", resourceCulture);
            }
        }
        
        public static string AA130117 {
            get {
                return ResourceManager.GetString("AA130117", resourceCulture);
            }
        }
        
        public static string AA130118 {
            get {
                return ResourceManager.GetString("AA130118", resourceCulture);
            }
        }
        
        public static string AA130119 {
            get {
                return ResourceManager.GetString("AA130119", resourceCulture);
            }
        }
        
        public static string AA130120 {
            get {
                return ResourceManager.GetString("AA130120", resourceCulture);
            }
        }
        
        public static string AA130121 {
            get {
                return ResourceManager.GetString("AA130121", resourceCulture);
            }
        }
        
        public static string AA130122 {
            get {
                return ResourceManager.GetString("AA130122", resourceCulture);
            }
        }
        
        public static string AA130123 {
            get {
                return ResourceManager.GetString("AA130123", resourceCulture);
            }
        }
        
        public static string AA130124 {
            get {
                return ResourceManager.GetString("AA130124", resourceCulture);
            }
        }
        
        public static string AA130125 {
            get {
                return ResourceManager.GetString("AA130125", resourceCulture);
            }
        }
        
        public static string AA130126 {
            get {
                return ResourceManager.GetString("AA130126", resourceCulture);
            }
        }
        
        public static string AA130127 {
            get {
                return ResourceManager.GetString("AA130127", resourceCulture);
            }
        }
        
        public static string AA130128 {
            get {
                return ResourceManager.GetString("AA130128", resourceCulture);
            }
        }
        
        public static string AA130129 {
            get {
                return ResourceManager.GetString("AA130129", resourceCulture);
            }
        }
        
        public static string AA130130 {
            get {
                return ResourceManager.GetString("AA130130", resourceCulture);
            }
        }
        
        public static string AA130131 {
            get {
                return ResourceManager.GetString("AA130131", resourceCulture);
            }
        }
        
        public static string AA130132 {
            get {
                return ResourceManager.GetString("AA130132", resourceCulture);
            }
        }
        
        public static string AA130133 {
            get {
                return ResourceManager.GetString("AA130133", resourceCulture);
            }
        }
        
        public static string AA130134 {
            get {
                return ResourceManager.GetString("AA130134", resourceCulture);
            }
        }
        
        public static string AA130135 {
            get {
                return ResourceManager.GetString("AA130135", resourceCulture);
            }
        }
        
        public static string AA130136 {
            get {
                return ResourceManager.GetString("AA130136", resourceCulture);
            }
        }
        
        public static string AA130137 {
            get {
                return ResourceManager.GetString("AA130137", resourceCulture);
            }
        }
        
        public static string AA130138 {
            get {
                return ResourceManager.GetString("AA130138", resourceCulture);
            }
        }
        
        public static string AA130139 {
            get {
                return ResourceManager.GetString("AA130139", resourceCulture);
            }
        }
        
        public static string AA130140 {
            get {
                return ResourceManager.GetString("AA130140", resourceCulture);
            }
        }
        
        public static string AA130141 {
            get {
                return ResourceManager.GetString("AA130141", resourceCulture);
            }
        }
        
        public static string AA130142 {
            get {
                return ResourceManager.GetString("AA130142", resourceCulture);
            }
        }
        
        public static string AA130143 {
            get {
                return ResourceManager.GetString("AA130143", resourceCulture);
            }
        }
        
        public static string AA130144 {
            get {
                return ResourceManager.GetString("AA130144", resourceCulture);
            }
        }
        
        public static string AA130188 {
            get {
                return ResourceManager.GetString("AA130188", resourceCulture);
            }
        }
        
        public static string AA130189 {
            get {
                return ResourceManager.GetString("AA130189", resourceCulture);
            }
        }
        
        public static string AA130190 {
            get {
                return ResourceManager.GetString("AA130190", resourceCulture);
            }
        }
        
        public static string AA130191 {
            get {
                return ResourceManager.GetString("AA130191", resourceCulture);
            }
        }
        
        public static string AA130192 {
            get {
                return ResourceManager.GetString("AA130192", resourceCulture);
            }
        }
        
        public static string AA130193 {
            get {
                return ResourceManager.GetString("AA130193", resourceCulture);
            }
        }
        
        public static string AA130199 {
            get {
                return ResourceManager.GetString("AA130199", resourceCulture);
            }
        }
        
        public static string AA130200 {
            get {
                return ResourceManager.GetString("AA130200", resourceCulture);
            }
        }
        
        public static string AA1302001 {
            get {
                return ResourceManager.GetString("AA1302001", resourceCulture);
            }
        }
        
        public static string AA1401 {
            get {
                return ResourceManager.GetString("AA1401", resourceCulture);
            }
        }
        
        public static string AA1402 {
            get {
                return ResourceManager.GetString("AA1402", resourceCulture);
            }
        }
        
        public static string AA1403 {
            get {
                return ResourceManager.GetString("AA1403", resourceCulture);
            }
        }
        
        public static string AA1404 {
            get {
                return ResourceManager.GetString("AA1404", resourceCulture);
            }
        }
        
        public static string AA1405 {
            get {
                return ResourceManager.GetString("AA1405", resourceCulture);
            }
        }
        
        public static string AA1406 {
            get {
                return ResourceManager.GetString("AA1406", resourceCulture);
            }
        }
        
        public static string AA1407 {
            get {
                return ResourceManager.GetString("AA1407", resourceCulture);
            }
        }
        
        public static string AA1408 {
            get {
                return ResourceManager.GetString("AA1408", resourceCulture);
            }
        }
        
        public static string AA1409 {
            get {
                return ResourceManager.GetString("AA1409", resourceCulture);
            }
        }
        
        public static string AA1410 {
            get {
                return ResourceManager.GetString("AA1410", resourceCulture);
            }
        }
        
        public static string AA1411 {
            get {
                return ResourceManager.GetString("AA1411", resourceCulture);
            }
        }
        
        public static string AA1412 {
            get {
                return ResourceManager.GetString("AA1412", resourceCulture);
            }
        }
        
        public static string AA1413 {
            get {
                return ResourceManager.GetString("AA1413", resourceCulture);
            }
        }
        
        public static string AA1414 {
            get {
                return ResourceManager.GetString("AA1414", resourceCulture);
            }
        }
        
        public static string AA1415 {
            get {
                return ResourceManager.GetString("AA1415", resourceCulture);
            }
        }
        
        public static string AA15001 {
            get {
                return ResourceManager.GetString("AA15001", resourceCulture);
            }
        }
        
        public static string AA15002 {
            get {
                return ResourceManager.GetString("AA15002", resourceCulture);
            }
        }
        
        public static string AA15003 {
            get {
                return ResourceManager.GetString("AA15003", resourceCulture);
            }
        }
        
        public static string AA15004 {
            get {
                return ResourceManager.GetString("AA15004", resourceCulture);
            }
        }
        
        public static string AA15005 {
            get {
                return ResourceManager.GetString("AA15005", resourceCulture);
            }
        }
        
        public static string AA15006 {
            get {
                return ResourceManager.GetString("AA15006", resourceCulture);
            }
        }
        
        public static string AA15007 {
            get {
                return ResourceManager.GetString("AA15007", resourceCulture);
            }
        }
        
        public static string AA15008 {
            get {
                return ResourceManager.GetString("AA15008", resourceCulture);
            }
        }
        
        public static string AA15009 {
            get {
                return ResourceManager.GetString("AA15009", resourceCulture);
            }
        }
        
        public static string AA15010 {
            get {
                return ResourceManager.GetString("AA15010", resourceCulture);
            }
        }
        
        public static string AA15011 {
            get {
                return ResourceManager.GetString("AA15011", resourceCulture);
            }
        }
        
        public static string AA15012 {
            get {
                return ResourceManager.GetString("AA15012", resourceCulture);
            }
        }
        
        public static string AA15013 {
            get {
                return ResourceManager.GetString("AA15013", resourceCulture);
            }
        }
        
        public static string AA15014 {
            get {
                return ResourceManager.GetString("AA15014", resourceCulture);
            }
        }
        
        public static string AA15015 {
            get {
                return ResourceManager.GetString("AA15015", resourceCulture);
            }
        }
        
        public static string AA15016 {
            get {
                return ResourceManager.GetString("AA15016", resourceCulture);
            }
        }
        
        public static string AA15017 {
            get {
                return ResourceManager.GetString("AA15017", resourceCulture);
            }
        }
        
        public static string AA15018 {
            get {
                return ResourceManager.GetString("AA15018", resourceCulture);
            }
        }
        
        public static string AA15019 {
            get {
                return ResourceManager.GetString("AA15019", resourceCulture);
            }
        }
        
        public static string AA15020 {
            get {
                return ResourceManager.GetString("AA15020", resourceCulture);
            }
        }
        
        public static string AA15021 {
            get {
                return ResourceManager.GetString("AA15021", resourceCulture);
            }
        }
        
        public static string AA15022 {
            get {
                return ResourceManager.GetString("AA15022", resourceCulture);
            }
        }
        
        public static string AA15023 {
            get {
                return ResourceManager.GetString("AA15023", resourceCulture);
            }
        }
        
        public static string AA15024 {
            get {
                return ResourceManager.GetString("AA15024", resourceCulture);
            }
        }
        
        public static string AA15025 {
            get {
                return ResourceManager.GetString("AA15025", resourceCulture);
            }
        }
        
        public static string AA15026 {
            get {
                return ResourceManager.GetString("AA15026", resourceCulture);
            }
        }
        
        public static string AA1503001 {
            get {
                return ResourceManager.GetString("AA1503001", resourceCulture);
            }
        }
        
        public static string AA1503002 {
            get {
                return ResourceManager.GetString("AA1503002", resourceCulture);
            }
        }
    }
}
