namespace Ufida.T.EAP.DTS.Interface
{
    /// <summary>
    /// The import's work in the account database.
    /// </summary>
    public interface IImportExport
    {
        /// <summary>
        /// The number of rows of the import's temporary table that failed their checks.
        /// </summary>
        int GetImportFailedCount(string tempTableName);
    }
}
