using System.Collections;
using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// 用户会话缓存实现: the values live in the current user session (as the framework keeps it), so
    /// that the page's AjaxPro calls, which run without ASP.NET session state, reach them too.
    /// </summary>
    public class UserSessionCacheImp : SessionCacheBase
    {
        /// <summary>
        /// The only instance; each request reaches its own session through it.
        /// </summary>
        internal static readonly CacheBase Instance = new UserSessionCacheImp();

        private UserSessionCacheImp()
        { }

        protected override string GenerateKey()
        {
            return "CacheSession";
        }

        protected override Hashtable GetInnerCache()
        {
            UserSession session = SessionManager.getSession();
            lock (session)
            {
                Hashtable cache = session.getAttribute(GenerateKey()) as Hashtable;
                if (cache == null)
                {
                    cache = new Hashtable();
                    session.setAttribute(GenerateKey(), cache);
                }
                return cache;
            }
        }
    }
}
