using Ufida.T.EAP.MetaData;

namespace Ufida.T.EAP.MetaData.Common
{
    /// <summary>
    /// The entities' metadata, by their tables.
    /// </summary>
    public interface IMetadata
    {
        /// <summary>
        /// The metadata of the table, null when no entity has it.
        /// </summary>
        KeyStruct GetKeyStructByDataTable(string tableName);

        FieldCollection GetFieldsByKeyStruct(KeyStruct keyStruct);
    }
}
