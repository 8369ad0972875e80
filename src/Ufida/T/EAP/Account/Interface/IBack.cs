using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.Account.Interface
{
    /// <summary>
    /// The account back-up service and the additional settings kept with it.
    /// </summary>
    public interface IBack
    {
        /// <summary>
        /// The rows of one additional setting (e.g. "RSSERVER": the value, then 1 when enabled).
        /// </summary>
        UFTable GetPrintAdditionalInfo(string name);

        /// <summary>
        /// 备份配置（IsLocal：备份到本机；DatabaseServer：远程数据库服务器）
        /// </summary>
        System.Data.DataTable GetConfigTable();

        /// <summary>
        /// 云端备份的数据标识
        /// </summary>
        string GetDataId(string dataId);

        /// <summary>
        /// 备份账套数据库到 backPath（文件名 backFileName），返回出错的文件
        /// </summary>
        System.Collections.Generic.List<string> BackupDatabaseWithImpersonation(string dsName, string backPath, string backFileName, string dataId);

        /// <summary>
        /// 记录一次备份
        /// </summary>
        void InsertBackup(string dsName, System.DateTime backDate, string accName, string backFileName, string backPath, string personName, int backType);

        /// <summary>
        /// 所有备份记录（本地）
        /// </summary>
        UFTable GetBackupFile(string userName, string versionType, string tenantId);

        /// <summary>
        /// 所有备份记录（云端）
        /// </summary>
        UFTable GetBackupFileForOss(string userName, string versionType, string tenantId);

        /// <summary>
        /// 数据源的备份记录（本地）
        /// </summary>
        UFTable GetBackupFileAsDBName(string dsName);

        /// <summary>
        /// 数据源的备份记录（云端）
        /// </summary>
        UFTable GetBackupFileAsDBNameForOss(string dsName);

        /// <summary>
        /// 删除备份
        /// </summary>
        void DeleteBackup(string backPath, string accountName, string backName);

        /// <summary>
        /// 删除云端备份
        /// </summary>
        void DeleteOssBackUp(string backPath, string accountName, string backName);

        /// <summary>
        /// 读取备份路径配置
        /// </summary>
        void GetPathConfig();

        /// <summary>
        /// 从备份流恢复账套到数据源（isNew：恢复为新账套）
        /// </summary>
        void RestoreDatabaseForCreate(string dsName, System.IO.Stream backupStream, string fileName, string accountNum, string accountName, bool isNew);

        /// <summary>
        /// 从服务器上的备份文件恢复账套到数据源
        /// </summary>
        void RestoreDatabaseForWebCreate(string dsName, string accountPath, string backupFile, string fileName, string zid);

        /// <summary>
        /// 从云端备份（zid）恢复账套到数据源
        /// </summary>
        void RestoreDatabaseForWebCreateZid(string dsName, string accountPath, string backupFile, string fileName, string zid);

        /// <summary>
        /// 恢复到数据源，不删除备份文件
        /// </summary>
        void RestoreDatabaseWithoutDel(string dsName, string backupFile, string backName);

        /// <summary>
        /// 恢复账套后的处理
        /// </summary>
        void AfterRestoreDatabaseForCreate(Ufida.T.EAP.AccountUpdate.BackupFileAdditionalInfo accountInfo);

        /// <summary>
        /// 新账套的打印辅助设置
        /// </summary>
        void UpdatePrintAdditionalInfoForNewAcount(string dsName);
    }
}
