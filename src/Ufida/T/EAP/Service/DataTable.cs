using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// A table of a call's custom data: its columns by name and its rows of values by column.
    /// </summary>
    [Serializable]
    public class DataTable
    {
        /// <summary>
        /// The columns by name.
        /// </summary>
        [Serializable]
        public class ColumnCollection
        {
            private readonly Dictionary<string, Type> columnMap = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

            public IDictionary<string, Type> ColumnMap
            {
                get { return columnMap; }
            }
        }

        private readonly ColumnCollection columns = new ColumnCollection();
        private readonly List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();

        public ColumnCollection Columns
        {
            get { return columns; }
        }

        public IList<Dictionary<string, object>> Rows
        {
            get { return rows; }
        }
    }
}
