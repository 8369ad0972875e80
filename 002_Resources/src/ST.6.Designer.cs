namespace Resources
{
  public partial class ST
  {
    public static string ST0001105
    {
      get
      {
        return ResourceManager.GetString("ST0001105", resourceCulture);
      }
    }

    public static string ST0001106
    {
      get
      {
        return ResourceManager.GetString("ST0001106", resourceCulture);
      }
    }

    public static string ST0001107
    {
      get
      {
        return ResourceManager.GetString("ST0001107", resourceCulture);
      }
    }

    public static string ST0001108
    {
      get
      {
        return ResourceManager.GetString("ST0001108", resourceCulture);
      }
    }

    public static string ST0001109
    {
      get
      {
        return ResourceManager.GetString("ST0001109", resourceCulture);
      }
    }

    public static string ST0001110
    {
      get
      {
        return ResourceManager.GetString("ST0001110", resourceCulture);
      }
    }

    public static string ST0001111
    {
      get
      {
        return ResourceManager.GetString("ST0001111", resourceCulture);
      }
    }

    public static string ST0001112
    {
      get
      {
        return ResourceManager.GetString("ST0001112", resourceCulture);
      }
    }

    public static string ST0001113
    {
      get
      {
        return ResourceManager.GetString("ST0001113", resourceCulture);
      }
    }

    public static string ST0001114
    {
      get
      {
        return ResourceManager.GetString("ST0001114", resourceCulture);
      }
    }

    public static string ST0001115
    {
      get
      {
        return ResourceManager.GetString("ST0001115", resourceCulture);
      }
    }

    public static string ST0001116
    {
      get
      {
        return ResourceManager.GetString("ST0001116", resourceCulture);
      }
    }

    public static string ST0001117
    {
      get
      {
        return ResourceManager.GetString("ST0001117", resourceCulture);
      }
    }

    public static string ST0001118
    {
      get
      {
        return ResourceManager.GetString("ST0001118", resourceCulture);
      }
    }

    public static string ST0001119
    {
      get
      {
        return ResourceManager.GetString("ST0001119", resourceCulture);
      }
    }

    public static string ST0001120
    {
      get
      {
        return ResourceManager.GetString("ST0001120", resourceCulture);
      }
    }

    public static string ST0001121
    {
      get
      {
        return ResourceManager.GetString("ST0001121", resourceCulture);
      }
    }

    public static string ST0001122
    {
      get
      {
        return ResourceManager.GetString("ST0001122", resourceCulture);
      }
    }

    public static string ST0001123
    {
      get
      {
        return ResourceManager.GetString("ST0001123", resourceCulture);
      }
    }

    public static string ST0001124
    {
      get
      {
        return ResourceManager.GetString("ST0001124", resourceCulture);
      }
    }

    public static string ST0001125
    {
      get
      {
        return ResourceManager.GetString("ST0001125", resourceCulture);
      }
    }

    public static string ST0001126
    {
      get
      {
        return ResourceManager.GetString("ST0001126", resourceCulture);
      }
    }

    public static string ST0001127
    {
      get
      {
        return ResourceManager.GetString("ST0001127", resourceCulture);
      }
    }

    public static string ST0001128
    {
      get
      {
        return ResourceManager.GetString("ST0001128", resourceCulture);
      }
    }

    public static string ST0001129
    {
      get
      {
        return ResourceManager.GetString("ST0001129", resourceCulture);
      }
    }

    public static string ST0001130
    {
      get
      {
        return ResourceManager.GetString("ST0001130", resourceCulture);
      }
    }

    public static string ST0001131
    {
      get
      {
        return ResourceManager.GetString("ST0001131", resourceCulture);
      }
    }

    public static string ST0001132
    {
      get
      {
        return ResourceManager.GetString("ST0001132", resourceCulture);
      }
    }

    public static string ST0001133
    {
      get
      {
        return ResourceManager.GetString("ST0001133", resourceCulture);
      }
    }

    public static string ST0001134
    {
      get
      {
        return ResourceManager.GetString("ST0001134", resourceCulture);
      }
    }

    public static string ST0001135
    {
      get
      {
        return ResourceManager.GetString("ST0001135", resourceCulture);
      }
    }

    public static string ST0001136
    {
      get
      {
        return ResourceManager.GetString("ST0001136", resourceCulture);
      }
    }

    public static string ST0001137
    {
      get
      {
        return ResourceManager.GetString("ST0001137", resourceCulture);
      }
    }

    public static string ST0001138
    {
      get
      {
        return ResourceManager.GetString("ST0001138", resourceCulture);
      }
    }

    public static string ST0001139
    {
      get
      {
        return ResourceManager.GetString("ST0001139", resourceCulture);
      }
    }

    public static string ST0001140
    {
      get
      {
        return ResourceManager.GetString("ST0001140", resourceCulture);
      }
    }

    public static string ST0001141
    {
      get
      {
        return ResourceManager.GetString("ST0001141", resourceCulture);
      }
    }

    public static string ST0001142
    {
      get
      {
        return ResourceManager.GetString("ST0001142", resourceCulture);
      }
    }

    public static string ST0001143
    {
      get
      {
        return ResourceManager.GetString("ST0001143", resourceCulture);
      }
    }

    public static string ST0001144
    {
      get
      {
        return ResourceManager.GetString("ST0001144", resourceCulture);
      }
    }

    public static string ST0001145
    {
      get
      {
        return ResourceManager.GetString("ST0001145", resourceCulture);
      }
    }

    public static string ST0001146
    {
      get
      {
        return ResourceManager.GetString("ST0001146", resourceCulture);
      }
    }

    public static string ST0001147
    {
      get
      {
        return ResourceManager.GetString("ST0001147", resourceCulture);
      }
    }

    public static string ST0001148
    {
      get
      {
        return ResourceManager.GetString("ST0001148", resourceCulture);
      }
    }

    public static string ST0001149
    {
      get
      {
        return ResourceManager.GetString("ST0001149", resourceCulture);
      }
    }

    public static string ST0001150
    {
      get
      {
        return ResourceManager.GetString("ST0001150", resourceCulture);
      }
    }

    public static string ST0001151
    {
      get
      {
        return ResourceManager.GetString("ST0001151", resourceCulture);
      }
    }

    public static string ST0001152
    {
      get
      {
        return ResourceManager.GetString("ST0001152", resourceCulture);
      }
    }

    public static string ST0001153
    {
      get
      {
        return ResourceManager.GetString("ST0001153", resourceCulture);
      }
    }

    public static string ST0001154
    {
      get
      {
        return ResourceManager.GetString("ST0001154", resourceCulture);
      }
    }

    public static string ST00011541
    {
      get
      {
        return ResourceManager.GetString("ST00011541", resourceCulture);
      }
    }

    public static string ST0001155
    {
      get
      {
        return ResourceManager.GetString("ST0001155", resourceCulture);
      }
    }

    public static string ST0001160
    {
      get
      {
        return ResourceManager.GetString("ST0001160", resourceCulture);
      }
    }

    public static string ST0010ST1001
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1001", resourceCulture);
      }
    }

    public static string ST0010ST1002
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1002", resourceCulture);
      }
    }

    public static string ST0010ST1003
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1003", resourceCulture);
      }
    }

    public static string ST0010ST1004
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1004", resourceCulture);
      }
    }

    public static string ST0010ST1021
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1021", resourceCulture);
      }
    }

    public static string ST0010ST1022
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1022", resourceCulture);
      }
    }

    public static string ST0010ST1023
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1023", resourceCulture);
      }
    }

    public static string ST0010ST1024
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1024", resourceCulture);
      }
    }

    public static string ST0010ST1031
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1031", resourceCulture);
      }
    }

    public static string ST0010ST1032
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1032", resourceCulture);
      }
    }

    public static string ST0010ST1033
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1033", resourceCulture);
      }
    }

    public static string ST0010ST1034
    {
      get
      {
        return ResourceManager.GetString("ST0010ST1034", resourceCulture);
      }
    }

    public static string ST0011ST1001
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1001", resourceCulture);
      }
    }

    public static string ST0011ST1002
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1002", resourceCulture);
      }
    }

    public static string ST0011ST1003
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1003", resourceCulture);
      }
    }

    public static string ST0011ST1004
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1004", resourceCulture);
      }
    }

    public static string ST0011ST1021
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1021", resourceCulture);
      }
    }

    public static string ST0011ST1022
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1022", resourceCulture);
      }
    }

    public static string ST0011ST1023
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1023", resourceCulture);
      }
    }

    public static string ST0011ST1024
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1024", resourceCulture);
      }
    }

    public static string ST0011ST1031
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1031", resourceCulture);
      }
    }

    public static string ST0011ST1032
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1032", resourceCulture);
      }
    }

    public static string ST0011ST1033
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1033", resourceCulture);
      }
    }

    public static string ST0011ST1034
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1034", resourceCulture);
      }
    }

    public static string ST0011ST1035
    {
      get
      {
        return ResourceManager.GetString("ST0011ST1035", resourceCulture);
      }
    }

    public static string ST0012ST1001
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1001", resourceCulture);
      }
    }

    public static string ST0012ST1002
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1002", resourceCulture);
      }
    }

    public static string ST0012ST1003
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1003", resourceCulture);
      }
    }

    public static string ST0012ST1004
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1004", resourceCulture);
      }
    }

    public static string ST0012ST1021
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1021", resourceCulture);
      }
    }

    public static string ST0012ST1022
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1022", resourceCulture);
      }
    }

    public static string ST0012ST1023
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1023", resourceCulture);
      }
    }

    public static string ST0012ST1024
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1024", resourceCulture);
      }
    }

    public static string ST0012ST1031
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1031", resourceCulture);
      }
    }

    public static string ST0012ST1032
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1032", resourceCulture);
      }
    }

    public static string ST0012ST1033
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1033", resourceCulture);
      }
    }

    public static string ST0012ST1034
    {
      get
      {
        return ResourceManager.GetString("ST0012ST1034", resourceCulture);
      }
    }

    public static string ST0013ST1001
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1001", resourceCulture);
      }
    }

    public static string ST0013ST1002
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1002", resourceCulture);
      }
    }

    public static string ST0013ST1003
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1003", resourceCulture);
      }
    }

    public static string ST0013ST1004
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1004", resourceCulture);
      }
    }

    public static string ST0013ST1021
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1021", resourceCulture);
      }
    }

    public static string ST0013ST1022
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1022", resourceCulture);
      }
    }

    public static string ST0013ST1023
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1023", resourceCulture);
      }
    }

    public static string ST0013ST1024
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1024", resourceCulture);
      }
    }

    public static string ST0013ST1031
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1031", resourceCulture);
      }
    }

    public static string ST0013ST1032
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1032", resourceCulture);
      }
    }

    public static string ST0013ST1033
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1033", resourceCulture);
      }
    }

    public static string ST0013ST1034
    {
      get
      {
        return ResourceManager.GetString("ST0013ST1034", resourceCulture);
      }
    }

    public static string ST0014ST1001
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1001", resourceCulture);
      }
    }

    public static string ST0014ST1002
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1002", resourceCulture);
      }
    }

    public static string ST0014ST1003
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1003", resourceCulture);
      }
    }

    public static string ST0014ST1004
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1004", resourceCulture);
      }
    }

    public static string ST0014ST1021
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1021", resourceCulture);
      }
    }

    public static string ST0014ST1022
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1022", resourceCulture);
      }
    }

    public static string ST0014ST1023
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1023", resourceCulture);
      }
    }

    public static string ST0014ST1024
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1024", resourceCulture);
      }
    }

    public static string ST0014ST1031
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1031", resourceCulture);
      }
    }

    public static string ST0014ST1032
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1032", resourceCulture);
      }
    }

    public static string ST0014ST1033
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1033", resourceCulture);
      }
    }

    public static string ST0014ST1034
    {
      get
      {
        return ResourceManager.GetString("ST0014ST1034", resourceCulture);
      }
    }

    public static string ST0080
    {
      get
      {
        return ResourceManager.GetString("ST0080", resourceCulture);
      }
    }

    public static string ST0911001
    {
      get
      {
        return ResourceManager.GetString("ST0911001", resourceCulture);
      }
    }

    public static string ST0911002
    {
      get
      {
        return ResourceManager.GetString("ST0911002", resourceCulture);
      }
    }

    public static string ST0911003
    {
      get
      {
        return ResourceManager.GetString("ST0911003", resourceCulture);
      }
    }

    public static string ST0911004
    {
      get
      {
        return ResourceManager.GetString("ST0911004", resourceCulture);
      }
    }

    public static string ST0911005
    {
      get
      {
        return ResourceManager.GetString("ST0911005", resourceCulture);
      }
    }

    public static string ST0911006
    {
      get
      {
        return ResourceManager.GetString("ST0911006", resourceCulture);
      }
    }

    public static string ST0911007
    {
      get
      {
        return ResourceManager.GetString("ST0911007", resourceCulture);
      }
    }

    public static string ST0911008
    {
      get
      {
        return ResourceManager.GetString("ST0911008", resourceCulture);
      }
    }

    public static string ST0911009
    {
      get
      {
        return ResourceManager.GetString("ST0911009", resourceCulture);
      }
    }

    public static string ST0911010
    {
      get
      {
        return ResourceManager.GetString("ST0911010", resourceCulture);
      }
    }

    public static string ST0911011
    {
      get
      {
        return ResourceManager.GetString("ST0911011", resourceCulture);
      }
    }

    public static string ST0911012
    {
      get
      {
        return ResourceManager.GetString("ST0911012", resourceCulture);
      }
    }

    public static string ST0911013
    {
      get
      {
        return ResourceManager.GetString("ST0911013", resourceCulture);
      }
    }

    public static string ST0911014
    {
      get
      {
        return ResourceManager.GetString("ST0911014", resourceCulture);
      }
    }

    public static string ST0911017
    {
      get
      {
        return ResourceManager.GetString("ST0911017", resourceCulture);
      }
    }

    public static string ST0911018
    {
      get
      {
        return ResourceManager.GetString("ST0911018", resourceCulture);
      }
    }

    public static string ST0911019
    {
      get
      {
        return ResourceManager.GetString("ST0911019", resourceCulture);
      }
    }

    public static string ST0911020
    {
      get
      {
        return ResourceManager.GetString("ST0911020", resourceCulture);
      }
    }

    public static string ST0911021
    {
      get
      {
        return ResourceManager.GetString("ST0911021", resourceCulture);
      }
    }

    public static string ST0911022
    {
      get
      {
        return ResourceManager.GetString("ST0911022", resourceCulture);
      }
    }

    public static string ST0911023
    {
      get
      {
        return ResourceManager.GetString("ST0911023", resourceCulture);
      }
    }

    public static string ST0911024
    {
      get
      {
        return ResourceManager.GetString("ST0911024", resourceCulture);
      }
    }

    public static string ST0911026
    {
      get
      {
        return ResourceManager.GetString("ST0911026", resourceCulture);
      }
    }

    public static string ST0911027
    {
      get
      {
        return ResourceManager.GetString("ST0911027", resourceCulture);
      }
    }

    public static string ST0911028
    {
      get
      {
        return ResourceManager.GetString("ST0911028", resourceCulture);
      }
    }

    public static string ST0911029
    {
      get
      {
        return ResourceManager.GetString("ST0911029", resourceCulture);
      }
    }

    public static string ST0911030
    {
      get
      {
        return ResourceManager.GetString("ST0911030", resourceCulture);
      }
    }

    public static string ST0911031
    {
      get
      {
        return ResourceManager.GetString("ST0911031", resourceCulture);
      }
    }

    public static string ST0911032
    {
      get
      {
        return ResourceManager.GetString("ST0911032", resourceCulture);
      }
    }

    public static string ST0911033
    {
      get
      {
        return ResourceManager.GetString("ST0911033", resourceCulture);
      }
    }

    public static string ST0911034
    {
      get
      {
        return ResourceManager.GetString("ST0911034", resourceCulture);
      }
    }

    public static string ST0911035
    {
      get
      {
        return ResourceManager.GetString("ST0911035", resourceCulture);
      }
    }

    public static string ST0911036
    {
      get
      {
        return ResourceManager.GetString("ST0911036", resourceCulture);
      }
    }

    public static string ST0911037
    {
      get
      {
        return ResourceManager.GetString("ST0911037", resourceCulture);
      }
    }

    public static string ST0911038
    {
      get
      {
        return ResourceManager.GetString("ST0911038", resourceCulture);
      }
    }

    public static string ST0911039 {
      get {
        return ResourceManager.GetString("ST0911039", resourceCulture);
      }
    }

    public static string ST0911040 {
      get {
        return ResourceManager.GetString("ST0911040", resourceCulture);
      }
    }

    public static string ST0911041 {
      get {
        return ResourceManager.GetString("ST0911041", resourceCulture);
      }
    }

    public static string ST0911042 {
      get {
        return ResourceManager.GetString("ST0911042", resourceCulture);
      }
    }

    public static string ST0911043 {
      get {
        return ResourceManager.GetString("ST0911043", resourceCulture);
      }
    }

    public static string ST0911044 {
      get {
        return ResourceManager.GetString("ST0911044", resourceCulture);
      }
    }

    public static string ST0911045 {
      get {
        return ResourceManager.GetString("ST0911045", resourceCulture);
      }
    }

    public static string ST0911046 {
      get {
        return ResourceManager.GetString("ST0911046", resourceCulture);
      }
    }

    public static string ST0911047 {
      get {
        return ResourceManager.GetString("ST0911047", resourceCulture);
      }
    }

    public static string ST0911048 {
      get {
        return ResourceManager.GetString("ST0911048", resourceCulture);
      }
    }

    public static string ST0911049 {
      get {
        return ResourceManager.GetString("ST0911049", resourceCulture);
      }
    }

    public static string ST0911050 {
      get {
        return ResourceManager.GetString("ST0911050", resourceCulture);
      }
    }

    public static string ST0911051 {
      get {
        return ResourceManager.GetString("ST0911051", resourceCulture);
      }
    }

    public static string ST0911052 {
      get {
        return ResourceManager.GetString("ST0911052", resourceCulture);
      }
    }

    public static string ST0911053 {
      get {
        return ResourceManager.GetString("ST0911053", resourceCulture);
      }
    }

    public static string ST0911054 {
      get {
        return ResourceManager.GetString("ST0911054", resourceCulture);
      }
    }

    public static string ST0911055 {
      get {
        return ResourceManager.GetString("ST0911055", resourceCulture);
      }
    }

    public static string ST0911056 {
      get {
        return ResourceManager.GetString("ST0911056", resourceCulture);
      }
    }

    public static string ST0911057 {
      get {
        return ResourceManager.GetString("ST0911057", resourceCulture);
      }
    }

    public static string ST0911058 {
      get {
        return ResourceManager.GetString("ST0911058", resourceCulture);
      }
    }

    public static string ST0911059 {
      get {
        return ResourceManager.GetString("ST0911059", resourceCulture);
      }
    }

    public static string ST0911060 {
      get {
        return ResourceManager.GetString("ST0911060", resourceCulture);
      }
    }

    public static string ST0911061 {
      get {
        return ResourceManager.GetString("ST0911061", resourceCulture);
      }
    }

    public static string ST0911062 {
      get {
        return ResourceManager.GetString("ST0911062", resourceCulture);
      }
    }

    public static string ST0911063 {
      get {
        return ResourceManager.GetString("ST0911063", resourceCulture);
      }
    }

    public static string ST0911064 {
      get {
        return ResourceManager.GetString("ST0911064", resourceCulture);
      }
    }

    public static string ST0911065 {
      get {
        return ResourceManager.GetString("ST0911065", resourceCulture);
      }
    }

    public static string ST0911066 {
      get {
        return ResourceManager.GetString("ST0911066", resourceCulture);
      }
    }

    public static string ST0911067 {
      get {
        return ResourceManager.GetString("ST0911067", resourceCulture);
      }
    }

    public static string ST0911068 {
      get {
        return ResourceManager.GetString("ST0911068", resourceCulture);
      }
    }

    public static string ST0911069 {
      get {
        return ResourceManager.GetString("ST0911069", resourceCulture);
      }
    }

    public static string ST0911070 {
      get {
        return ResourceManager.GetString("ST0911070", resourceCulture);
      }
    }

    public static string ST0911071 {
      get {
        return ResourceManager.GetString("ST0911071", resourceCulture);
      }
    }

    public static string ST0911072 {
      get {
        return ResourceManager.GetString("ST0911072", resourceCulture);
      }
    }

    public static string ST0911073 {
      get {
        return ResourceManager.GetString("ST0911073", resourceCulture);
      }
    }

    public static string ST0911074 {
      get {
        return ResourceManager.GetString("ST0911074", resourceCulture);
      }
    }

    public static string ST0911075 {
      get {
        return ResourceManager.GetString("ST0911075", resourceCulture);
      }
    }

    public static string ST0911076 {
      get {
        return ResourceManager.GetString("ST0911076", resourceCulture);
      }
    }

    public static string ST0911077 {
      get {
        return ResourceManager.GetString("ST0911077", resourceCulture);
      }
    }

    public static string ST0911078 {
      get {
        return ResourceManager.GetString("ST0911078", resourceCulture);
      }
    }

    public static string ST0911079 {
      get {
        return ResourceManager.GetString("ST0911079", resourceCulture);
      }
    }

    public static string ST0911080 {
      get {
        return ResourceManager.GetString("ST0911080", resourceCulture);
      }
    }

    public static string ST0911090 {
      get {
        return ResourceManager.GetString("ST0911090", resourceCulture);
      }
    }

    public static string ST0911091 {
      get {
        return ResourceManager.GetString("ST0911091", resourceCulture);
      }
    }

    public static string ST0911092 {
      get {
        return ResourceManager.GetString("ST0911092", resourceCulture);
      }
    }

    public static string ST0911093 {
      get {
        return ResourceManager.GetString("ST0911093", resourceCulture);
      }
    }

    public static string ST0911094 {
      get {
        return ResourceManager.GetString("ST0911094", resourceCulture);
      }
    }

    public static string ST0911095 {
      get {
        return ResourceManager.GetString("ST0911095", resourceCulture);
      }
    }

    public static string ST0911096 {
      get {
        return ResourceManager.GetString("ST0911096", resourceCulture);
      }
    }

    public static string ST0911097 {
      get {
        return ResourceManager.GetString("ST0911097", resourceCulture);
      }
    }

    public static string ST0911098 {
      get {
        return ResourceManager.GetString("ST0911098", resourceCulture);
      }
    }

    public static string ST0911099 {
      get {
        return ResourceManager.GetString("ST0911099", resourceCulture);
      }
    }

    public static string ST09110SN01 {
      get {
        return ResourceManager.GetString("ST09110SN01", resourceCulture);
      }
    }

    public static string ST09110SN02 {
      get {
        return ResourceManager.GetString("ST09110SN02", resourceCulture);
      }
    }

    public static string ST09110SN03 {
      get {
        return ResourceManager.GetString("ST09110SN03", resourceCulture);
      }
    }

    public static string ST09110SN04 {
      get {
        return ResourceManager.GetString("ST09110SN04", resourceCulture);
      }
    }

    public static string ST09110SN05 {
      get {
        return ResourceManager.GetString("ST09110SN05", resourceCulture);
      }
    }

    public static string ST09110SN06 {
      get {
        return ResourceManager.GetString("ST09110SN06", resourceCulture);
      }
    }

    public static string ST09110SN07 {
      get {
        return ResourceManager.GetString("ST09110SN07", resourceCulture);
      }
    }

    public static string ST09110SN08 {
      get {
        return ResourceManager.GetString("ST09110SN08", resourceCulture);
      }
    }

    public static string ST100001027 {
      get {
        return ResourceManager.GetString("ST100001027", resourceCulture);
      }
    }

    public static string ST100001028 {
      get {
        return ResourceManager.GetString("ST100001028", resourceCulture);
      }
    }

    public static string ST100001029 {
      get {
        return ResourceManager.GetString("ST100001029", resourceCulture);
      }
    }

    public static string ST100001030 {
      get {
        return ResourceManager.GetString("ST100001030", resourceCulture);
      }
    }

    public static string ST100001031 {
      get {
        return ResourceManager.GetString("ST100001031", resourceCulture);
      }
    }

    public static string ST100001032 {
      get {
        return ResourceManager.GetString("ST100001032", resourceCulture);
      }
    }

    public static string ST1001001 {
      get {
        return ResourceManager.GetString("ST1001001", resourceCulture);
      }
    }

    public static string ST1001002 {
      get {
        return ResourceManager.GetString("ST1001002", resourceCulture);
      }
    }

    public static string ST1001003 {
      get {
        return ResourceManager.GetString("ST1001003", resourceCulture);
      }
    }

    public static string ST10010101 {
      get {
        return ResourceManager.GetString("ST10010101", resourceCulture);
      }
    }

    public static string ST1001005 {
      get {
        return ResourceManager.GetString("ST1001005", resourceCulture);
      }
    }

    public static string ST1001006 {
      get {
        return ResourceManager.GetString("ST1001006", resourceCulture);
      }
    }

    public static string ST1001007 {
      get {
        return ResourceManager.GetString("ST1001007", resourceCulture);
      }
    }

    public static string ST1001008 {
      get {
        return ResourceManager.GetString("ST1001008", resourceCulture);
      }
    }

    public static string ST1001009 {
      get {
        return ResourceManager.GetString("ST1001009", resourceCulture);
      }
    }

    public static string ST1001010 {
      get {
        return ResourceManager.GetString("ST1001010", resourceCulture);
      }
    }

    public static string ST1001011 {
      get {
        return ResourceManager.GetString("ST1001011", resourceCulture);
      }
    }

    public static string ST1001012 {
      get {
        return ResourceManager.GetString("ST1001012", resourceCulture);
      }
    }

    public static string ST1001013 {
      get {
        return ResourceManager.GetString("ST1001013", resourceCulture);
      }
    }

    public static string ST1001014 {
      get {
        return ResourceManager.GetString("ST1001014", resourceCulture);
      }
    }

    public static string ST1001015 {
      get {
        return ResourceManager.GetString("ST1001015", resourceCulture);
      }
    }

    public static string ST1001016 {
      get {
        return ResourceManager.GetString("ST1001016", resourceCulture);
      }
    }

    public static string ST1001017 {
      get {
        return ResourceManager.GetString("ST1001017", resourceCulture);
      }
    }

    public static string ST1001018 {
      get {
        return ResourceManager.GetString("ST1001018", resourceCulture);
      }
    }

    public static string ST1001019 {
      get {
        return ResourceManager.GetString("ST1001019", resourceCulture);
      }
    }

    public static string ST1001020 {
      get {
        return ResourceManager.GetString("ST1001020", resourceCulture);
      }
    }

    public static string ST1001021 {
      get {
        return ResourceManager.GetString("ST1001021", resourceCulture);
      }
    }

    public static string ST1001022 {
      get {
        return ResourceManager.GetString("ST1001022", resourceCulture);
      }
    }

    public static string ST1001023 {
      get {
        return ResourceManager.GetString("ST1001023", resourceCulture);
      }
    }

    public static string ST1001024 {
      get {
        return ResourceManager.GetString("ST1001024", resourceCulture);
      }
    }

    public static string ST1001025 {
      get {
        return ResourceManager.GetString("ST1001025", resourceCulture);
      }
    }

    public static string ST1001026 {
      get {
        return ResourceManager.GetString("ST1001026", resourceCulture);
      }
    }

    public static string ST1001027 {
      get {
        return ResourceManager.GetString("ST1001027", resourceCulture);
      }
    }

    public static string ST1001028 {
      get {
        return ResourceManager.GetString("ST1001028", resourceCulture);
      }
    }

    public static string ST1001029 {
      get {
        return ResourceManager.GetString("ST1001029", resourceCulture);
      }
    }

    public static string ST1001030 {
      get {
        return ResourceManager.GetString("ST1001030", resourceCulture);
      }
    }

    public static string ST10010501 {
      get {
        return ResourceManager.GetString("ST10010501", resourceCulture);
      }
    }

    public static string ST10010502 {
      get {
        return ResourceManager.GetString("ST10010502", resourceCulture);
      }
    }

    public static string ST10010503 {
      get {
        return ResourceManager.GetString("ST10010503", resourceCulture);
      }
    }

    public static string ST10010504 {
      get {
        return ResourceManager.GetString("ST10010504", resourceCulture);
      }
    }

    public static string ST1002001 {
      get {
        return ResourceManager.GetString("ST1002001", resourceCulture);
      }
    }

    public static string ST1002002 {
      get {
        return ResourceManager.GetString("ST1002002", resourceCulture);
      }
    }

    public static string ST1002003 {
      get {
        return ResourceManager.GetString("ST1002003", resourceCulture);
      }
    }

    public static string ST1002004 {
      get {
        return ResourceManager.GetString("ST1002004", resourceCulture);
      }
    }

    public static string ST1002005 {
      get {
        return ResourceManager.GetString("ST1002005", resourceCulture);
      }
    }

    public static string ST1002006 {
      get {
        return ResourceManager.GetString("ST1002006", resourceCulture);
      }
    }

    public static string ST1002007 {
      get {
        return ResourceManager.GetString("ST1002007", resourceCulture);
      }
    }

    public static string ST1002008 {
      get {
        return ResourceManager.GetString("ST1002008", resourceCulture);
      }
    }

    public static string ST1002009 {
      get {
        return ResourceManager.GetString("ST1002009", resourceCulture);
      }
    }

    public static string ST1002010 {
      get {
        return ResourceManager.GetString("ST1002010", resourceCulture);
      }
    }
  }
}
