using System;

namespace Ufida.T.EAP.SystemObject.MelverelGrid
{
    /// <summary>
    /// A column of a grid table (IProcessService.SetMultiUnqualifiedReasonSelectColumn).
    /// </summary>
    [Serializable]
    public class TableColumnInfo : Ufida.T.EAP.Domains.DTO
    {
        public TableColumnInfo()
        {
            Visible = true;
        }

        public bool Visible { get; set; }

        /// <summary>
        /// The conditions a reference column adds to its drop-down list and to its reference
        /// dialog.
        /// </summary>
        public string DropDownWhere { get; set; }

        public string RefWhere { get; set; }

        /// <summary>
        /// Whether the column is a system field shown on request.
        /// </summary>
        public bool ShowSysField { get; set; }

        /// <summary>
        /// Whether the column may be left empty; false makes it required.
        /// </summary>
        public bool AllowNull { get; set; }

        /// <summary>
        /// The column's place in the table's order.
        /// </summary>
        public int ColIndex { get; set; }

        /// <summary>
        /// Whether the column is written into the import/export template, and its title there
        /// when that differs from the grid's.
        /// </summary>
        public bool IsExportTemplate { get; set; }

        public string ExportTitle { get; set; }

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
        /// Whether the user may set the column up (in the table designer).
        /// </summary>
        public bool AllowUserDef { get; set; }

        /// <summary>
        /// The reference field whose DTO this field shows a field of (e.g. Partner for
        /// Partner.Name); empty for a field of its own.
        /// </summary>
        public string RefLinkField { get; set; }

        /// <summary>
        /// The column's title, and the title it had before the account renamed it.
        /// </summary>
        public string Title { get; set; }

        public string OriginalTitle { get; set; }

        public bool ReadOnly { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// The longest value (characters) and the decimals of a Decimal field.
        /// </summary>
        public int MaxLength { get; set; }

        public int Precision { get; set; }

        /// <summary>
        /// Whether the user may resize the column, and whether the grid sums it.
        /// </summary>
        public bool Sizeable { get; set; }

        public bool AllowTotal { get; set; }

        /// <summary>
        /// Whether a sum detail groups by the column, its place in that grouping (SumOrder) and
        /// how it sums the column (SumType); empty when it does not.
        /// </summary>
        public bool IsSumColumn { get; set; }

        public string SumOrder { get; set; }

        public string SumType { get; set; }

        /// <summary>
        /// The column's width in pixels.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 0 ascending, 1 descending, 2 not sorted, 3 not sortable.
        /// </summary>
        public int SortDirection { get; set; }

        /// <summary>
        /// Whether the user may change the column's property of the name (Visible, AllowNull,
        /// ReadOnly): its setting "AllowDefine" + name; false when it has none.
        /// </summary>
        public bool getAllowDefineProp(string propName)
        {
            return Convert.ToBoolean(GetFieldValue("AllowDefine" + propName));
        }
    }
}
