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
        /// 是否有云备份数据源 (openoss一体机)
        /// </summary>
        bool CheckCloudBak(string dsName);

        /// <summary>
        /// 账套号对应的账套
        /// </summary>
        Ufida.T.EAP.DataStruct.Context.AccountStruct GetAccountByAccNum(string accNum);
    }
}
