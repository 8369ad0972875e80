using System.Data;

namespace Ufida.T.EAP.MetaData
{
    /// <summary>
    /// The metadata of a table of an entity: the entity (its key type), its key field and the
    /// table's structure.
    /// </summary>
    public class KeyStruct
    {
        private readonly DataTable structure;

        public KeyStruct(TableObjKey tableObjKey, Field keyField, DataTable structure)
        {
            TableObjKey = tableObjKey;
            KeyField = keyField;
            this.structure = structure;
        }

        public TableObjKey TableObjKey { get; private set; }

        public Field KeyField { get; private set; }

        /// <summary>
        /// A new empty table of the table's structure (its name and columns).
        /// </summary>
        public DataTable TableObj
        {
            get { return structure.Clone(); }
        }
    }
}
