using System;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// A table of rows that a service returns to a page (lists, posting tables, reports).
    /// </summary>
    [Serializable]
    public class UFTable
    {
        private System.Data.DataTable dataTable;

        public System.Data.DataTable DataTable
        {
            get { return dataTable; }
            set { dataTable = value; }
        }

        /// <summary>
        /// The number of rows; 0 without a table.
        /// </summary>
        public int Count
        {
            get { return dataTable == null ? 0 : dataTable.Rows.Count; }
        }
    }
}
