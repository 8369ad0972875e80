using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A column of a grid table (IProcessService.SetMultiUnqualifiedReasonSelectColumn).
    /// </summary>
    [Serializable]
    public class TableColumnInfo : MelverelGrid.TableColumnInfo
    {
        /// <summary>
        /// The DTO field the column shows.
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// The field's type: Bool, Date, DateTime, Decimal, DTO, Enum, ID, Image, String,
        /// TimeStamp, Int, Double or Byte.
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// The type the column is printed and shown as (e.g. "string").
        /// </summary>
        public string ColumnType { get; set; }

        /// <summary>
        /// Whether the field is a user-defined item.
        /// </summary>
        public bool AllowUserDef { get; set; }

        /// <summary>
        /// The reference field whose DTO this field shows a field of (e.g. Partner for
        /// Partner.Name); empty for a field of its own.
        /// </summary>
        public string RefLinkField { get; set; }

        /// <summary>
        /// The field's further settings as a JSON object (LoadDynPropertyFromField).
        /// </summary>
        public string DynPropertyString { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The DTO class a reference column refers to.
        /// </summary>
        public string RefDtoName { get; set; }

        public string EnumName { get; set; }

        public bool ReadOnly { get; set; }
    }
}
