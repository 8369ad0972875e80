namespace Ufida.T.EAP.Utils.FileHelper
{
    /// <summary>
    /// 上传文件的存放位置
    /// </summary>
    public enum UploadPosition
    {
        OnLayoutUpload
    }
}
