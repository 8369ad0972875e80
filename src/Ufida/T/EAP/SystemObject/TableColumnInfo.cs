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
        /// The type the column is printed and shown as (e.g. "string").
        /// </summary>
        public string ColumnType { get; set; }

        /// <summary>
        /// The field's further settings as a JSON object (LoadDynPropertyFromField).
        /// </summary>
        public string DynPropertyString { get; set; }

        /// <summary>
        /// The DTO class a reference column refers to.
        /// </summary>
        public string RefDtoName { get; set; }

        public string EnumName { get; set; }

        /// <summary>
        /// The table the column belongs to.
        /// </summary>
        public TableInfo Table { get; set; }

        /// <summary>
        /// The DTO property (path) the column shows.
        /// </summary>
        public string DtoProp { get; set; }
    }
}
