/*
 * Builds a standalone HTML page that loads a stylesheet and scripts and runs a given startup
 * script, then replaces the whole response with it on a first request. Paths are made relative
 * with Util.GetRelationPath, and the OK-button text is read from the UA resource class and set as
 * a script variable. On a postback the response is not touched.
 */
using System;
using System.Text;
using System.Web;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.UIP.ExceptionHandler.Util;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    // Built into one assembly with the namespace Ufida.T.Util, which would hide the class.
    using Util = Ufida.T.UIP.ExceptionHandler.Util.Util;

    /// <summary>
    /// Html页构造器
    /// </summary>
    public class HtmlPageBuilder
    {
        private Control container;
        private bool isPostBack;
        private HttpResponse response;
        private const string DEFAULT_INCLUDE_SCRIPT = "JS/MessageBox.js";
        public HtmlPageBuilder(Control _container)
        {
            this.container = _container;
            // Reads the Page at construction, so the control must already belong to a page.
            this.isPostBack = _container.Page.IsPostBack;
            this.response = _container.Page.Response;
        }

        private string GetMultiLanguageText()
        {
            return HttpContext.GetGlobalResourceObject("UA", "UA_Common_ClientTip_OK").ToString();
        }

        public void Build(string includeScript, string startupScript)
        {
            string htmlText = this.GetHtml(includeScript, startupScript);
            if (this.isPostBack)
            {
                foreach (Control ctl in container.Page.Controls)
                {
                    if (ctl is HtmlForm)
                    {
                        foreach (Control c in ctl.Controls)
                        {
                        }
                        return;
                    }
                }
            }
            else
            {
                ClearResponse(htmlText);
            }
        }

        private void ClearResponse(string str)
        {
            // Drops anything already buffered so that the generated page is the only output.
            this.response.Clear();
            if (str.Contains("</script>"))
            {
                // The pieces are written with the closing tag restored between each pair, so the
                // text sent matches the generated HTML, whose last piece ends with </html>.
                string[] strs = str.Split(new string[] { "</script>" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < strs.Length; i++)
                {
                    response.Write(strs[i]);
                    if (i != strs.Length - 1)
                    {
                        response.Write("</scri" + "pt>");
                    }
                }
            }
            response.Charset = "utf-8";
            // Ends the response, so nothing after this call adds to what the browser receives.
            response.End();
        }

        private string GetHtml(string includeScript, string startupScript)
        {
            StringBuilder str = new StringBuilder();
            str.Append("<html><head>");
            // The default MessageBox.js is always loaded, and last: "a.js,b.js" becomes
            // "a.js,b.js,JS/MessageBox.js", and each name becomes a script tag prefixed by the
            // relative path.
            if (string.IsNullOrEmpty(includeScript))
            {
                includeScript = DEFAULT_INCLUDE_SCRIPT;
            }
            else
            {
                includeScript += "," + DEFAULT_INCLUDE_SCRIPT;
            }
            str.Append("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + Util.GetRelationPath() + "App_Themes/Ufida/common.css\"></link>");
            foreach (string includefile in includeScript.Split(new char[] { ',' }))
            {
                str.Append("<script charset=\"utf-8\" type=\"text/javascript\" src=\"" + Util.GetRelationPath() + includefile + "\"></script>");
            }
            str.Append("</head><body>");
            str.Append("<script type=\"text/javascript\">");
            str.Append("var UA_Common_ClientTip_OK='" + this.GetMultiLanguageText() + "';");
            // Also sets the text on the top window when that window defines logout.
            str.Append("if(top && top.logout) top.UA_Common_ClientTip_OK='" + this.GetMultiLanguageText() + "';");
            str.Append(startupScript);
            str.Append("</script>");
            str.Append("</body>");
            str.Append("</html>");
            return str.ToString();
        }
    }
}
