using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The tables of a call's custom data by name.
    /// </summary>
    [Serializable]
    public class ListDataTable
    {
        private readonly Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();

        public bool ExistsTable(string name)
        {
            return tables.ContainsKey(name);
        }

        public DataTable this[string name]
        {
            get { return tables[name]; }
            set { tables[name] = value; }
        }
    }
}
