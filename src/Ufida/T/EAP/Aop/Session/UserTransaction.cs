using System.Runtime.Remoting.Messaging;
using System.Web;

namespace Ufida.T.EAP.Aop.Session
{
    /// <summary>
    /// The key of the session the current call runs in: the one the call context names under
    /// "c_u_i_d" (a Web API call, or work run for a session), else of the web request when there
    /// is one, else of the logical call context (the thread and the work it starts).
    /// </summary>
    public sealed class UserTransaction
    {
        private const string SESSION_KEY = "Ufida.T.EAP.Aop.Session.UserTransaction.SessionKey";

        private UserTransaction()
        {
        }

        /// <summary>
        /// The current session key, whatever cuid is asked for; null outside any session.
        /// </summary>
        public static object getSessionKey(string cuid)
        {
            object named = CallContext.GetData("c_u_i_d");
            if (named != null)
            {
                return named;
            }
            HttpContext http = HttpContext.Current;
            if (http != null && http.Items.Contains(SESSION_KEY))
            {
                return http.Items[SESSION_KEY];
            }
            return CallContext.LogicalGetData(SESSION_KEY);
        }

        public static void setSessionKey(object key)
        {
            HttpContext http = HttpContext.Current;
            if (http != null)
            {
                http.Items[SESSION_KEY] = key;
            }
            CallContext.LogicalSetData(SESSION_KEY, key);
        }
    }
}
