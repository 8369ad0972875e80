using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The call context of a thread: the call's cuid and user, those of the current session
    /// unless set for the call.
    /// </summary>
    public class CallContext
    {
        private UserInfo userInfo;

        /// <summary>
        /// The cuid of the call: the thread's, else the current session's; null outside a session.
        /// </summary>
        public string getCuid()
        {
            if (AyncListener.currentCuid != null)
            {
                return AyncListener.currentCuid;
            }
            object key = UserTransaction.getSessionKey(null);
            return key == null ? null : key.ToString();
        }

        public UserInfo getUserInfo()
        {
            return userInfo ?? SessionManager.GetUserInfo();
        }

        public bool setUserInfo(UserInfo userInfo)
        {
            this.userInfo = userInfo;
            return true;
        }
    }
}
