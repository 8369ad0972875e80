namespace Ufida.T.SM.Login.Interface
{
    using Ufida.T.EAP.DataStruct.Context;
    using Ufida.T.SM.Login.DTO;

    /// <summary>
    /// 登录服务
    /// </summary>
    public interface ILogin
    {
        /// <summary>
        /// 以会话、用户、帐套登录，返回登录结果
        /// </summary>
        LoginDTO Login(string sessionId, string userName, string accNum, string clientType, string fromIp, string loginDate);

        /// <summary>
        /// 用户是否以该会话在线
        /// </summary>
        bool CheckUserOnLine(UserInfo userInfo, string sessionId);

        /// <summary>
        /// 文本的MD5摘要（十六进制）
        /// </summary>
        string EncodeMD5(string text);

        /// <summary>
        /// 解除用户与其空间（单点登录）的绑定
        /// </summary>
        bool SSORemoveAssociateForEsn(string userId);

        /// <summary>
        /// 取消当前会话的账套登录状态
        /// </summary>
        void UnRegister();
    }
}
