using System;
using System.Linq;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// A table (detail grid) of a voucher's body: its grid metadata and what may be done with its
    /// rows. Its columns are TableColumnInfo.
    /// </summary>
    [Serializable]
    public class TableInfo : MelverelGrid.TableInfo
    {
        /// <summary>
        /// The table this one is a child table of (a detail's grandson table); empty or "table"
        /// for a detail of the voucher.
        /// </summary>
        public string ParentTable { get; set; }

        /// <summary>
        /// The kind of table; "Table" for a detail grid.
        /// </summary>
        public string TableType { get; set; }

        /// <summary>
        /// Whether the table is the sum detail of another.
        /// </summary>
        public bool IsSumDetail { get; set; }

        /// <summary>
        /// The detail table a sum detail sums.
        /// </summary>
        public string SumFrom { get; set; }

        /// <summary>
        /// The ID of the voucher template the table belongs to.
        /// </summary>
        public object VoucherID { get; set; }

        /// <summary>
        /// Whether the grid shows separators between its columns.
        /// </summary>
        public bool EnableSeparate { get; set; }

        /// <summary>
        /// The table's further settings as a JSON object (LoadDynPropertyFromField).
        /// </summary>
        public string DynPropertyString { get; set; }

        public TableInfo()
        {
            AllowAdd = true;
            AllowDelete = true;
            AllowInsert = true;
            AllowCopy = true;
            AllowCopyNew = true;
        }

        public bool ReadOnly { get; set; }

        public bool AllowAdd { get; set; }

        public bool AllowDelete { get; set; }

        public bool AllowInsert { get; set; }

        public bool AllowCopy { get; set; }

        /// <summary>
        /// Whether a row may be copied into a new row.
        /// </summary>
        public bool AllowCopyNew { get; set; }

        /// <summary>
        /// The script handler run when a row is entered.
        /// </summary>
        public string OnEnterRow { get; set; }

        /// <summary>
        /// The column of the name; null when there is none.
        /// </summary>
        public TableColumnInfo FindColumn(string name)
        {
            return Columns.OfType<TableColumnInfo>().FirstOrDefault(c => c.Name == name);
        }
    }
}
