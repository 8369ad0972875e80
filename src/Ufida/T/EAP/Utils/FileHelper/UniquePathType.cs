namespace Ufida.T.EAP.Utils.FileHelper
{
    /// <summary>
    /// How the stored file's path is kept apart from others: UniqueFileName, by its name (which
    /// the caller makes unique), as TPlusFileHelper stores every file.
    /// </summary>
    public enum UniquePathType
    {
        UniqueFileName,

        /// <summary>
        /// 按目录区分 (the import of a report's data file; stored as the others)
        /// </summary>
        DirectoryUniqueFile
    }
}
