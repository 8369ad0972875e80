using Ufida.T.EAP.AccountUpdate;

namespace Ufida.T.EAP.Update.Interface
{
    /// <summary>
    /// 账套升级服务：读取备份文件的附加信息（账套、版本），供恢复账套时校验。
    /// </summary>
    public interface IUpdate
    {
        /// <summary>
        /// 读取本地备份文件的附加信息
        /// </summary>
        /// <param name="filePath">备份文件</param>
        /// <param name="tempPath">解压用的临时目录</param>
        BackupFileAdditionalInfo GetLocalBackupFileAdditionalInfo(string filePath, string tempPath);

        /// <summary>
        /// 读取服务器上备份文件的附加信息
        /// </summary>
        /// <param name="filePath">备份文件</param>
        /// <param name="tempPath">解压用的临时目录</param>
        /// <param name="zid">云端备份的标识</param>
        BackupFileAdditionalInfo GetBackupFileAdditionalInfo(string filePath, string tempPath, string zid);
    }
}
