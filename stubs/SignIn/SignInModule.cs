// Stand-in for the host's sign-in service, which is not rebuilt: a request that carries no live
// session gets a new session of the one user and account the site is configured for (appSettings
// SignIn.User and SignIn.Account, the account's data source; SignIn.AccountNum and SignIn.AccountName
// its number and name; SignIn.IsAdmin and SignIn.IsAccountAdmin say whether that user is the
// system's and the account's administrator), kept by SessionManager and named by a cookie; a request whose
// cookie names a live session runs in it. SignedInAnswers answers the services' questions about
// that user. No licence check is made or passed here.
using System;
using System.Configuration;
using System.Web;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Spec;
using Ufida.T.EAP.DataStruct.Context;

namespace SignInStandIn
{
    public class SignInModule : IHttpModule
    {
        public const string COOKIE = "EAPSessionId";

        public void Init(HttpApplication application)
        {
            application.BeginRequest += (sender, e) => SignIn(((HttpApplication)sender).Context);
        }

        public void Dispose()
        {
        }

        private static void SignIn(HttpContext context)
        {
            UserTransaction.setSessionKey(null);
            HttpCookie cookie = context.Request.Cookies[COOKIE];
            if (cookie != null && SessionManager.getSession(cookie.Value) != null)
            {
                UserTransaction.setSessionKey(cookie.Value);
                return;
            }
            string cuid = Guid.NewGuid().ToString();
            UserSession session = new UserSession(cuid);
            UserInfo user = new UserInfo
            {
                UserID = ConfigurationManager.AppSettings["SignIn.User"],
                UserName = ConfigurationManager.AppSettings["SignIn.User"],
                DataSource = ConfigurationManager.AppSettings["SignIn.Account"],
                AccountNum = ConfigurationManager.AppSettings["SignIn.AccountNum"],
                Account = ConfigurationManager.AppSettings["SignIn.AccountName"],
                SessionID = cuid,
                LoginDate = DateTime.Today,
                AccountantYear = DateTime.Today.Year,
                IsLogin = true,
                IsAdmin = ConfigurationManager.AppSettings["SignIn.IsAdmin"] == "true",
                IsAccountAdmin = ConfigurationManager.AppSettings["SignIn.IsAccountAdmin"] == "true"
            };
            session.setAttribute(ISessionConsts.SESSION_USER, user);
            session.Register();
            // The pages also read the signed-in user from the session's entries, as "UserInfo".
            UserTransaction.setSessionKey(cuid);
            TPContext.Current.Session["UserInfo"] = user;
            context.Response.Cookies.Add(new HttpCookie(COOKIE, cuid) { HttpOnly = true });
        }
    }
}
