using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.Core
{
    /// <summary>
    /// The application's data of the current user session, such as its caches.
    /// </summary>
    public class AppSession
    {
        private const string SESSION_KEY = "Ufida.T.EAP.Core.AppSession";

        /// <summary>
        /// The current session's application data, made on first use; null outside a session.
        /// </summary>
        public static AppSession Current
        {
            get
            {
                UserSession session = SessionManager.getSession();
                if (session == null)
                {
                    return null;
                }
                lock (session)
                {
                    AppSession current = session.getAttribute(SESSION_KEY) as AppSession;
                    if (current == null)
                    {
                        current = new AppSession();
                        session.setAttribute(SESSION_KEY, current);
                    }
                    return current;
                }
            }
        }

        /// <summary>
        /// The session's caches.
        /// </summary>
        public object Cache { get; set; }
    }
}
