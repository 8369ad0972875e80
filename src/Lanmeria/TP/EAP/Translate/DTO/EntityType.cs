namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 实体结构的类型：取值即单据模板字段的类型名(LabelControlInfo.FieldType、TableColumnInfo.FieldType)
    /// </summary>
    public static class EntityType
    {
        public const string BOOL = "Bool";
        public const string DATE = "Date";
        public const string DATETIME = "DateTime";
        public const string DECIMAL = "Decimal";
        public const string DTO = "DTO";
        public const string DTOCOLLECTION = "DTOCollection";
        public const string ENUM = "Enum";
        public const string ID = "ID";
        public const string IMAGE = "Image";
        public const string STRING = "String";
        public const string TIMESTAMP = "TimeStamp";
        public const string INT = "Int";
        public const string Double = "Double";
        public const string Byte = "Byte";
    }
}
