/*
 * Serves a user-management dialog page: on load it sets the page title from a resource lookup,
 * reads the request parameters, and stores them in protected string fields for the page markup to
 * use. Every stored value is JavaScript-string-encoded first, and the response is marked as
 * already expired.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.ZalleLix.UI;

namespace Ufida.T.Privilege.UI
{
    public class UserDialog : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        /// <summary>
        /// The cast throws if the current profile is not a DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile
        {
            get
            {
                return (DefaultProfile)Context.Profile;
            }
        }
        protected HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }

        protected String UserId = string.Empty;
        protected String Action = string.Empty;
        protected String Code = string.Empty;
        protected String Name = string.Empty;
        protected String Id = string.Empty;
        protected String IsGroup = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.Page.Title = ResourceHelper.GetResourceValue("Privilege", "UserManager");

            // Request.Params searches the query string, form, cookies and server variables
            // together. Encoding escapes quotes and backslashes so each value can sit inside a
            // quoted script literal, and a missing parameter ends up as an empty string.
            UserId = HttpUtility.JavaScriptStringEncode(Convert.ToString(Request.Params["UserID"]));
            Action = HttpUtility.JavaScriptStringEncode(Convert.ToString(Request.Params["Action"]));
            IsGroup = HttpUtility.JavaScriptStringEncode(Convert.ToString(Request.Params["IsGroup"]));

            Code = HttpUtility.JavaScriptStringEncode(HttpGetter.GetString("Code"));
            Name = HttpUtility.JavaScriptStringEncode(HttpGetter.GetString("Name"));
            Id = HttpUtility.JavaScriptStringEncode(HttpGetter.GetString("Id"));
            
            // A negative expiry marks the response as already stale, so browsers fetch the dialog
            // again instead of reusing a cached copy.
            Response.Expires = -1;
        }
    }
}
