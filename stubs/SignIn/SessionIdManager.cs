// Part of the sign-in stand-in: the ASP.NET session of a request is named by the framework
// session the sign-in gave it (its cuid), as the product's sign-in does, so that code reading
// Session.SessionID (the Web API dispatcher, background work) names the framework's session.
// Registered in web.config as sessionState's sessionIDManagerType.
using System.Web;
using System.Web.SessionState;
using Ufida.T.EAP.Aop.Session;

namespace SignInStandIn
{
    public class SessionIdManager : ISessionIDManager
    {
        public void Initialize()
        {
        }

        public bool InitializeRequest(HttpContext context, bool suppressAutoDetectRedirect, out bool supportSessionIDReissue)
        {
            supportSessionIDReissue = false;
            return false;
        }

        public string GetSessionID(HttpContext context)
        {
            return (string)UserTransaction.getSessionKey(null);
        }

        public string CreateSessionID(HttpContext context)
        {
            return GetSessionID(context);
        }

        public void SaveSessionID(HttpContext context, string id, out bool redirected, out bool cookieAdded)
        {
            redirected = false;
            cookieAdded = false;
        }

        public void RemoveSessionID(HttpContext context)
        {
        }

        public bool Validate(string id)
        {
            return !string.IsNullOrEmpty(id);
        }
    }
}
