using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.AccountUpdate
{
    /// <summary>
    /// 账套数据库服务（升级、备份、恢复）在账套服务器上运行时所用的用户
    /// </summary>
    public interface IVersionUpdate
    {
        /// <summary>
        /// 设置执行操作的用户
        /// </summary>
        void SetUserInfo(UserInfo userInfo);

        /// <summary>
        /// 检查服务器上的备份文件是否有效（0 为有效）
        /// </summary>
        int CheckFileIsValidate(string serverFilePath);
    }
}
