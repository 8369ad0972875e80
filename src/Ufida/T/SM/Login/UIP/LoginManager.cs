using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Login.Interface;

namespace Ufida.T.SM.Login.UIP
{
    /// <summary>
    /// The page side of the login: whether the request's session is still signed in.
    /// </summary>
    public class LoginManager
    {
        /// <summary>
        /// Whether the user of the current session is online: the login service still knows the
        /// session as his.
        /// </summary>
        public bool CheckUserOnline()
        {
            UserInfo user = TPContext.Current.User as UserInfo;
            string cuid = UserTransaction.getSessionKey(null) as string;
            return user != null && ServiceFactory.getService<ILogin>().CheckUserOnLine(user, cuid);
        }
    }
}
