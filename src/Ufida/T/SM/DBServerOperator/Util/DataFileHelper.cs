using ICSharpCode.SharpZipLib.Zip;

namespace Ufida.T.SM.DBServerOperator.Util
{
    /// <summary>
    /// 数据文件处理: the zip files of data (templates, backups) the pages take in.
    /// </summary>
    public class DataFileHelper
    {
        /// <summary>
        /// 解压且不删除压缩文件: extracts every file of the zip (opened with the password, if one is
        /// given) into the folder, keeping the zip; whether it was extracted.
        /// </summary>
        public bool DecompressionWithoutDel(string zipFile, string targetDirectory, string password)
        {
            FastZip zip = new FastZip();
            zip.Password = string.IsNullOrEmpty(password) ? null : password;
            zip.ExtractZip(zipFile, targetDirectory, null);
            return true;
        }
    }
}
