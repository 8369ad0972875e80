/*
 * Hooks into the ASP.NET pipeline as an HTTP module. Init attaches AuthorizeRequest to run before
 * each request handler executes and SessionEnd to run after it finishes. AuthorizeRequest only
 * examines requests that have both a session and a request object. It takes the last segment of
 * the request path to tell the login page apart from other pages, but neither branch acts on the
 * request. SessionEnd and Dispose do no work.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.CAOPLogServer;


namespace Ufida.T.EAP.UIP
{
    public class CustomModule : System.Web.IHttpModule
    {

        public void Init(HttpApplication context)
        {
            context.PreRequestHandlerExecute += new EventHandler(this.AuthorizeRequest);
            context.PostRequestHandlerExecute += new EventHandler(this.SessionEnd);
        }

        private void context_BeginRequest(object sender, EventArgs e)
        {
            HttpApplication app = (HttpApplication)sender;
            HttpContext context = app.Context;
        }
        private void context_EndRequest(object sender, EventArgs e)
        {
            HttpApplication app = (HttpApplication)sender;
            HttpContext context = app.Context;
        }

        private void AuthorizeRequest(object sender, EventArgs e)
        {
            HttpApplication app = (HttpApplication)sender;
            HttpContext context = app.Context;
            if (context.Session != null)
            {
                if (context.Request != null)
                {
                    // For a path such as /app/Pages/Login.aspx, the last segment is Login.aspx,
                    // which ToLower turns into login.aspx. A path ending in a slash yields an
                    // empty last segment and falls to the default case.
                    string[] strs = context.Request.FilePath.Split('/');
                    int sLen = strs.Length - 1;
                    switch (strs[sLen].ToLower())
                    {
                        case "login.aspx":
                            break;
                        default:
                            {
                                break;
                            }
                    }
                }
            }

        }

        private void SessionEnd(object sender, EventArgs e)
        {
            HttpApplication app = (HttpApplication)sender;
            HttpContext context = app.Context;
        }
        public void Dispose()
        {
        }
    }
}
