namespace Ufida.T.EAP.Utils.FileHelper
{
    /// <summary>
    /// 上传文件的存放位置
    /// </summary>
    public enum UploadPosition
    {
        OnLayoutUpload,

        /// <summary>
        /// 临时目录 (the import's uploads)
        /// </summary>
        CacheOrTemp,

        /// <summary>
        /// 生成目录 (the data exchange's uploads)
        /// </summary>
        GeneratePosition,

        OssCacheDirectory
    }
}
