namespace Ufida.T.EAP.CommonInterface.SystemManagement
{
    /// <summary>
    /// 账套服务
    /// </summary>
    public interface IAccount
    {
        /// <summary>
        /// 账套数据库文件所在的目录
        /// </summary>
        string GetAccountDBPath(string accNum);

        /// <summary>
        /// 账套是否已结转
        /// </summary>
        bool IsCarryPerioded(string dsName);

        /// <summary>
        /// 是否有云备份数据源 (openoss一体机)
        /// </summary>
        bool CheckCloudBak(string dsName);

        /// <summary>
        /// 账套号对应的账套
        /// </summary>
        Ufida.T.EAP.DataStruct.Context.AccountStruct GetAccountByAccNum(string accNum);

        /// <summary>
        /// 所有账套（cAcc_MasterID 列为账套主管）
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetAccounts();

        /// <summary>
        /// 更新帐套中用户的名称
        /// </summary>
        void UpdateUserName(string userId, string name);

        /// <summary>
        /// 当前账套的单位信息（CompanyName 列为单位名称）
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetModifyAccount();

        /// <summary>
        /// 已建立的账套（ID、cAcc_Num、cAcc_Name 列）
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetExistAccount();

        /// <summary>
        /// 远程数据库服务器上的数据目录
        /// </summary>
        string GetRemoteDBDataPath(string dbServerName);

        /// <summary>
        /// 默认备份路径
        /// </summary>
        Ufida.T.SM.DTO.AccountInfo.BackUpPathInfo GetDefaultBackUpPath();

        /// <summary>
        /// 检查本机备份路径，可用时为 null，否则为提示
        /// </summary>
        string CheckDBDataPath(string path);

        /// <summary>
        /// 检查远程服务器上的路径，可用时为 null
        /// </summary>
        string CheckRemotePath(string path, string serverName);

        /// <summary>
        /// 备份并上传到云端，失败时 msg 为原因
        /// </summary>
        bool CloudBackUpAndUpload(Ufida.T.SM.DTO.AccountInfo.CloudBackUpInfo cloudBackUpInfo, ref string msg);

        /// <summary>
        /// 云端剩余空间的提示
        /// </summary>
        void GetFreeSpaceTips(string backZipFile, out string msg);

        /// <summary>
        /// 账套（cAcc_Num 为账套号；VersionNo、dsName 列）
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetAccount(string accountCode);

        /// <summary>
        /// 数据源对应的账套
        /// </summary>
        Ufida.T.EAP.DataStruct.Context.AccountStruct GetAccountByDSName(string dsName);

        /// <summary>
        /// 账套编号的长度
        /// </summary>
        int GetAccountCodeLength();

        /// <summary>
        /// 数据库服务器的版本
        /// </summary>
        string GetDBServerVersion();

        /// <summary>
        /// 版本下的所有账套（cAcc_Num、cAcc_Name、ID、dsName、cState 列）
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetVersionAllAccount(string versionType, string serverType, string tenantId);

        /// <summary>
        /// 账套是否已做过期末
        /// </summary>
        bool IsCarryPerioded(string versionType, int accNum);

        /// <summary>
        /// 标记为期间结转生成的账套
        /// </summary>
        void SetCarryForwardFlag(string dsName);

        /// <summary>
        /// 将账套的状态改为“正常”
        /// </summary>
        void UpdateAccountStatus(string dsName, string versionNum);

        /// <summary>
        /// 账套编号是否已经存在
        /// </summary>
        bool CheckIfExistAccount(string accountNum, string versionType);

        /// <summary>
        /// 账套编号是否已经存在（任何版本）
        /// </summary>
        bool CheckIfExistAccount(string accountNum);

        /// <summary>
        /// 租户在产品下的所有账套
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetTenantVersionAllAccount(string tenantId, string productFlag, bool includeStopped, bool includeDeleted);

        /// <summary>
        /// 以恢复的账套信息更新账套号为 accountNum 的账套
        /// </summary>
        void UpdateAccount(string accountNum, Ufida.T.EAP.AccountUpdate.BackupFileAdditionalInfo accountInfo);

        /// <summary>
        /// 以恢复的账套信息新建账套
        /// </summary>
        void CreateAccount(Ufida.T.EAP.AccountUpdate.BackupFileAdditionalInfo accountInfo);

        /// <summary>
        /// 删除数据源的数据库
        /// </summary>
        void DeleteAccountDB(string dsName);

        /// <summary>
        /// 把云端备份下载到 path，返回其 zid
        /// </summary>
        string RestoreFromOss(string cloudBackId, string path);

        /// <summary>
        /// 更新数据源的产品线
        /// </summary>
        void UpdateProductLine(string dsName);

        /// <summary>
        /// 以用户刷新会话中的账套信息
        /// </summary>
        void SetSession(Ufida.T.EAP.DataStruct.Context.UserInfo user);

        /// <summary>
        /// 账套号恢复为新账套时所用的新数据源
        /// </summary>
        string GetNewDsName(string accountNum);
    }
}
