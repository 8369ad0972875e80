using System;
using System.Collections;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SM.UIP
{
    /// <summary>
    /// 用户在线状态：在线的用户是框架会话存储中登录了该用户的会话（与登录服务相同）。
    /// </summary>
    public static class UserOnlineStatusHelp
    {
        /// <summary>
        /// 用户是否在帐套（accountId）中在线
        /// </summary>
        public static bool ExistUserOnlineInf(string userId, string accountId)
        {
            foreach (UserSession session in new ArrayList(SessionManager.SessionCollection))
            {
                UserInfo user = session.getAttribute(ISessionConsts.SESSION_USER) as UserInfo;
                if (user != null && user.IsLogin && string.Equals(user.UserID, userId, StringComparison.OrdinalIgnoreCase)
                    && Convert.ToInt32(user.AccountID).ToString() == accountId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 删除会话的在线信息：会话中登录的用户不再在线
        /// </summary>
        public static void DeleteUserOnlineInfBySessionId(string sessionId)
        {
            UserSession session = SessionManager.getSessionWithOutContextCheck(sessionId);
            UserInfo user = session == null ? null : session.getAttribute(ISessionConsts.SESSION_USER) as UserInfo;
            if (user != null)
            {
                user.IsLogin = false;
            }
        }
    }
}
