/*
 * Reports an exception to the browser by registering a client script on the page handling the
 * current request. A SessionException shows a timeout message and, once it is acknowledged, closes
 * a chain of modal dialogs and sends the outermost window to login.aspx under the application
 * path. Any other exception shows its JavaScript-encoded message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;
using Ufida.T.EAP.ErrorInfo;


namespace Ufida.T.EAP.UIP
{
    /// <summary>
    /// 异常处理程序，统一处理web层和业务层异常，减少开发量
    /// 已经实现了统一的异常处理
    /// </summary>
    public sealed class ExceptionHandler
    {
        /// <summary>
        /// 统一异常处理，对Session 超时进行统一处理
        /// 如果要自定义其他异常的警告方式，建议在方法中进行 else if 判断
        /// </summary>
        /// <param name="e"></param>
        public static void Handle(Exception e)
        {
            // The current handler must be a Page; otherwise this cast throws InvalidCastException.
            Page p = (Page)HttpContext.Current.Handler;
            if (e is SessionException)
            {
                //会话超时提示
                string message = "会话超时,请重新登录!";
                StringBuilder stb = new StringBuilder();
                string login_url = p.Request.ApplicationPath;
                stb.Append("var current = window; ");
                stb.Append("var window_parent = window;");
                // Walks outward through dialog windows: while a window's dialogArguments is an
                // object, that window is closed and the walk moves on to that object.
                stb.Append("while (typeof window_parent.dialogArguments == 'object')");
                stb.Append("{");
                stb.Append("   window_parent.close();  ");
                stb.Append("   window_parent = window_parent.dialogArguments;");
                stb.Append("}");
                stb.Append("window_parent.document.location = '" + login_url + "/login.aspx';");
                // The run flag makes check navigate at most once, however often clickok fires.
                string script = "TalertOnServer('" + message + "',5); var run = false; clickok=function(){check();}; function check() { if(run == false) {  " + stb.ToString() + " } run = true; } ";
                p.ClientScript.RegisterClientScriptBlock(p.GetType(), "SessionAbort", script, true);
            }
            else
            {
                // This uses the same key, SessionAbort, as the timeout script, so only the first
                // script registered under that type and key on a page is emitted.
                p.ClientScript.RegisterClientScriptBlock(p.GetType(), "SessionAbort",
                    "TalertOnServer('" + HttpUtility.JavaScriptStringEncode(e.Message) + "',5);", true);
            }
        }
    }
}
