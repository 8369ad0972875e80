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
    }
}
