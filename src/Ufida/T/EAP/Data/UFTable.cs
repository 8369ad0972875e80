using System;
using System.Collections.Generic;
using System.Data;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// A table of rows that a service returns to a page (lists, posting tables, reports).
    /// </summary>
    [Serializable]
    public class UFTable
    {
        private System.Data.DataTable dataTable;

        public UFTable()
        {
        }

        public UFTable(DataTable table)
        {
            dataTable = table;
        }

        /// <summary>
        /// The paging of the rows, for a table that is one page of a list.
        /// </summary>
        public PagePara PagePara { get; set; } = new PagePara();

        /// <summary>
        /// Whether the table's constraints are checked as rows change.
        /// </summary>
        public bool EnforceConstraints
        {
            get { return dataTable == null || dataTable.DataSet == null || dataTable.DataSet.EnforceConstraints; }
            set
            {
                if (dataTable != null)
                {
                    if (dataTable.DataSet == null)
                    {
                        new DataSet().Tables.Add(dataTable);
                    }
                    dataTable.DataSet.EnforceConstraints = value;
                }
            }
        }

        /// <summary>
        /// Each row as column name to its value as text ("" for none).
        /// </summary>
        public List<Dictionary<string, string>> ToList()
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    Dictionary<string, string> values = new Dictionary<string, string>();
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        values[column.ColumnName] = Convert.ToString(row[column]);
                    }
                    rows.Add(values);
                }
            }
            return rows;
        }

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

        /// <summary>
        /// The row at the index.
        /// </summary>
        public DataRow this[int index]
        {
            get { return dataTable.Rows[index]; }
        }

        /// <summary>
        /// The rows, in their order.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return (dataTable == null ? new DataTable() : dataTable).Rows.GetEnumerator();
        }

        /// <summary>
        /// Removes all rows.
        /// </summary>
        public void Clear()
        {
            if (dataTable != null)
            {
                dataTable.Clear();
            }
        }
    }
}
