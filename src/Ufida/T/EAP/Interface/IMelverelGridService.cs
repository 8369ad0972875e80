using Ufida.T.EAP.SystemObject.MelverelGrid;

namespace Ufida.T.EAP.Interface
{
    /// <summary>
    /// The stored definitions of the grids (tables) the card designer edits.
    /// </summary>
    public interface IMelverelGridService
    {
        /// <summary>
        /// The table of the name with its columns; null when there is none.
        /// </summary>
        TableInfo GetTableInfo(string tableName);

        /// <summary>
        /// Stores the table's columns, and its column groups when withColumnGroups.
        /// </summary>
        void SaveTableInfo(TableInfo tableInfo, bool withColumnGroups);
    }
}
