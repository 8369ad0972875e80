/*
 * Serves the survey and notice prompts on the desktop through two Web API actions that forward to
 * PortalInterfaceService. Instead of the shared ReturnValue, both actions answer with this
 * controller's nested ReturnValue class, which has lowercase fields. That class shadows any outer
 * type of the same name inside the controller. On success, errorcode stays at 0, type is "string"
 * and message is empty. On failure, errorcode is 500, type is "int" and message holds the
 * exception text.
 */
using System;
using Ufida.T.SM.Interface;
using System.Web.Http;
using Newtonsoft.Json;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Portal.DTO;
using Ufida.T.SM.Login.UIP;
using Ufida.T.EAP.IDesktop.IDesktopInterface;
using Ufida.T.EAP.IDesktop.UIP;
using System.Web.Http.Results;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Logging;
using Lanmeria.TP.Web.Http;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// Within this class, the name ReturnValue resolves to the nested class below, following C#
    /// name lookup.
    /// </summary>
    public class SelfOperationController : TApiControllerBase
    {
        /// <summary>
        /// 新桌面小时内里面的指标应用接口
        /// </summary>
        public class ReturnValue
        {
            /// <summary>
            /// 标示返回结果的｛string，int，object﹜
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 错误编码参见 ReturnError｛int﹜
            /// </summary>
            public int errorcode { get; set; }
            /// <summary>
            /// 根据错误编码显示的错误信息
            /// </summary>
            public string message { get; set; }
            /// <summary>
            /// Holds the service result on success and null on failure.
            /// </summary>
            public object resultdata { get; set; }
        }

        /// <summary>
        /// Logger declared for this controller.
        /// </summary>
        ILog log;

        #region 调研
        /// <summary>
        /// 获取自操作提示
        /// </summary>
        /// <param name="code">菜单编码</param>
        /// <param name="displayMode">显示方式：首页，菜单表格，二级菜单左侧列表</param>
        /// <returns>
        /// Tip:提示内容
        /// Url:url标示内容
        /// </returns>
        [HttpGet]
        public ReturnValue GetSelfOperationTips([FromUri] string code, [FromUri] string displayMode)
        {
            try
            {
                // errorcode is never set on this path, so it keeps the int default of 0.
                ReturnValue rt = new ReturnValue();
                rt.message = "";
                rt.type = "string";
                rt.resultdata = PortalInterfaceService.GetHomepageAlert(code, displayMode);
                return rt;
            }
            catch (Exception e)
            {
                // Failures are signalled by errorcode 500 inside the body, so a client tells them
                // apart by that field rather than by HTTP status.
                ReturnValue rt = new ReturnValue();
                rt.errorcode = 500;
                rt.message = e.Message;
                rt.type = "int";
                rt.resultdata = null;
                return rt;
            }
        }
       
        /// <summary>
        /// 用户对调研或公告提示的操作
        /// </summary>
        /// <param name="displayMode">显示方式 tip 公告</param>
        /// <param name="alertId">公告id或调研id</param>
        /// <param name="uri">url</param>
        /// <param name="code">操作的菜单编码</param>
        /// <param name="operation">0 不再显示 1立即填写 2取消</param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue SetAlertInfoUserOperation(string displayMode, int alertId,string uri,string msg, string code, int operation)
        {
            try
            {
                ReturnValue rt = new ReturnValue();
                rt.message = "";
                rt.type = "string";
                // All six request values are forwarded unchanged and in the same order.
                rt.resultdata = PortalInterfaceService.SetAlertInfoUserOperation(displayMode, alertId, uri, msg, code, operation);
                return rt;
            }
            catch (Exception e)
            {
                ReturnValue rt = new ReturnValue();
                rt.errorcode = 500;
                rt.message = e.Message;
                rt.type = "int";
                rt.resultdata = null;
                return rt;
            }
        }

        #endregion


    }
}
