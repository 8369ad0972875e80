/*
 * Defines integer codes for five field data types and a lookup array that pairs each code with a
 * display label and an SQL column type.
 */
namespace Ufida.T.EAP.Dict {
    using System;

    public class DataFieldDict {
        public const int STRING = 0;
        public const int INT = 1;
        public const int DOUBLE = 2;
        public const int DATE = 3;
        public const int DATETIME = 4;
        public static FieldItemType[] fieldTypes;

        static DataFieldDict() {
            // The array index equals each entry's Type code, so fieldTypes[DOUBLE] is the entry
            // holding "Double" and "decimal(18,4)".
            fieldTypes = new FieldItemType[] { 
                new FieldItemType(0, "String", "varchar(128)"), 
                new FieldItemType(1, "Integer", "int"), 
                new FieldItemType(2, "Double", "decimal(18,4)"), 
                new FieldItemType(3, "Date", "date"), 
                new FieldItemType(4, "DateTime", "datetime") };
        }
    }
}
