using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.DataStruct
{
    /// <summary>
    /// One table of a data export to SQL: its rows that match Where, and for each of them the rows
    /// of its sub tables, whose Where has a {0} slot for the parent field named by
    /// RelatedParentFields.
    /// </summary>
    [Serializable]
    public class TableExportSQLInfo
    {
        public string TableName { get; set; }

        /// <summary>
        /// A comment written before the table's rows in the script.
        /// </summary>
        public string Memo { get; set; }

        public string Where { get; set; }

        public string RelatedParentFields { get; set; }

        public List<TableExportSQLInfo> SubTabls { get; set; }
    }
}
