/*
 * Serves as the abstract base for ESN pages. Subclasses must implement InitControls and
 * LoadControls. The base class overrides OnLoad and OnPreLoad with empty bodies, and provides
 * helpers that register a startup script, either an alert with an optional delayed focus or
 * arbitrary JavaScript. Both helpers register under the same type and key, so only the first
 * startup script registered on a page instance is emitted.
 */
using System;
using System.Web.UI;
using Ufida.T.EAP.Logging;
using System.Web;
using Ufida.T.DI.UIP;
using Ufida.T.SM.UIP;
using Ufida.T.SM.Esn.Interface;
using Ufida.T.EAP.Utils;

namespace Ufida.T.SM.Esn.UIP
{
    /// <summary>
    /// Ufida.T.SM.Esn.UIP.BaseESNPage<br></br>
    /// 文件功能描述：ESN页面基类
    /// </summary> 
    public abstract class BaseESNPage:Page
    {
        #region 必须重载的方法
        /// <summary>
        /// 初始化控件
        /// </summary>
        public abstract void InitControls();
        /// <summary>
        /// 载入控件
        /// </summary>
        public abstract void LoadControls();
        #endregion

        #region 重载的函数
        /// <summary>
        /// The empty override does not call base.OnLoad, so handlers attached to the page's Load
        /// event are not raised through this method.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
        }

        /// <summary>
        /// Likewise does not call base.OnPreLoad, so PreLoad event handlers are not raised from
        /// here.
        /// </summary>
        protected override void OnPreLoad(EventArgs e)
        {
        }
        #endregion

        #region 对话框显示
        /// <summary>
        /// 注册 启动脚本
        /// 错误提示，并且焦点定位到 lsErrorControl
        /// </summary>
        /// <param name="alertMsg">自定义的错误提示文本</param>
        public void RegisterStartScript(string alertMsg)
        {
            // Because "lsErrorControl" is excluded from the focus step below, this overload only
            // shows the alert.
            RegisterStartScript(alertMsg, "lsErrorControl");
        }

        /// <summary>
        /// 注册 启动脚本 
        /// </summary>
        /// <param name="alertMsg">提示字符串</param>
        /// <param name="focusCtlID">焦点控件ID</param>
        public void RegisterStartScript(string alertMsg, string focusCtlID)
        {
            String startstr = ";";

            // An empty or null message leaves the script as a lone ";".
            if (!string.IsNullOrEmpty(alertMsg))
            {
                startstr = "alert(\"" + alertMsg + "\");";
            }

            // For example, ("Saved", "txtName") produces alert("Saved"); followed by a setTimeout
            // that focuses txtName after 5 ms, letting the alert and the page settle first.
            if (!String.IsNullOrEmpty(focusCtlID) && focusCtlID != "lsErrorControl")
            {
                startstr += "setTimeout(\"document.getElementById('" + focusCtlID + "').focus();\",5);";
            }

            // ClientScriptManager ignores a second registration with the same type and key
            // "StartupUp" on one page. A later call to either helper therefore has no effect once
            // a script is registered.
            this.ClientScript.RegisterStartupScript(this.GetType(), "StartupUp",
                "<script language='javascript' type='text/javascript'>" +
                "<!--\n" +
                "    " + startstr + "\n" +
                "// -->" +
                "</script>");
        }

        /// <summary>
        /// 注册 启动脚本
        /// </summary>
        /// <param name="scriptStr">
        /// 脚本命令字符串，例如：
        /// " <text id='jScript'>setcallflag(window.frames.HiddenFrame.FrameIsWork);  " + 
        /// " setstatu(\"" + lsDir + "redIndOoIl.gif\"); " + 
        /// " top.set(\"logo\",document.body.scrollHeight); </text>";
        /// </param>
        public void RegisterStartJS(string scriptStr)
        {
            // A null, empty or whitespace-only script registers nothing, which leaves the
            // "StartupUp" key free for a later call.
            if (scriptStr != null && scriptStr.Trim().Length > 0)
            {
                this.ClientScript.RegisterStartupScript(this.GetType(), "StartupUp",
                    "<script language='javascript' type='text/javascript'>" +
                    "<!--\n" +
                    "    " + scriptStr + "\n" +
                    "// -->" +
                    "</script>");
            }
        }
        #endregion

    }
}
