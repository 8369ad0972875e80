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
    }
}
