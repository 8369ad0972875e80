namespace Ufida.T.SM.Login.Service
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using Ufida.T.EAP.Aop.Session;
    using Ufida.T.EAP.Aop.Spec;
    using Ufida.T.EAP.DataStruct.Context;
    using Ufida.T.SM.Login.DTO;
    using Ufida.T.SM.Login.Interface;

    /// <summary>
    /// 登录服务。登录服务器不在本系统内：这里是它的替身，不登录也不发放token（如TokenService）；
    /// 在线用户就是框架会话存储中登录了该用户的会话。
    /// </summary>
    public class LoginService : ILogin
    {
        public LoginDTO Login(string sessionId, string userName, string accNum, string clientType, string fromIp, string loginDate)
        {
            return null;
        }

        /// <summary>
        /// 会话仍在，且登录的是同一用户、同一帐套
        /// </summary>
        public bool CheckUserOnLine(UserInfo userInfo, string sessionId)
        {
            UserSession session = string.IsNullOrEmpty(sessionId) ? null : SessionManager.getSession(sessionId);
            UserInfo online = session == null ? null : session.getAttribute(ISessionConsts.SESSION_USER) as UserInfo;
            return online != null && online.UserID == userInfo.UserID
                && string.Equals(online.DataSource, userInfo.DataSource, StringComparison.OrdinalIgnoreCase);
        }

        public string EncodeMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty)))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }

        /// <summary>
        /// 单点登录的空间不在本系统内：没有可解除的绑定
        /// </summary>
        public bool SSORemoveAssociateForEsn(string userId)
        {
            return false;
        }

        /// <summary>
        /// 取消当前会话的账套登录状态：会话中的用户不再登录
        /// </summary>
        public void UnRegister()
        {
            UserInfo user = TPContext.Current.User as UserInfo;
            if (user != null)
            {
                user.IsLogin = false;
            }
        }
    }
}
