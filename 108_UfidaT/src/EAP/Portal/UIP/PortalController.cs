/*
 * Exposes the portal and desktop home page as HTTP endpoints. Most actions hand their arguments to
 * a service, usually PortalInterfaceService, and wrap the result in a ReturnValue. When the work
 * throws, they return the exception message with the success flag false instead. GetTodoJson is
 * the most involved action: it uses GetTodoList to build a sorted list of script fragments,
 * compares the unread-message count the client sends in a header with the current count, and sends
 * a script block back only when the count has changed. Session state is shared across requests
 * under "x-counts", the last unread count seen, and "QRLoginCache", the QR image paths that
 * GetQRUrl builds and keys by token and QR type. A few actions have no try/catch, so their
 * exceptions reach the Web API pipeline unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Ufida.T.SM.Interface;
using System.Web.Http;
using Newtonsoft.Json;
using Ufida.T.SM.DTO;
using System.Collections;
using Ufida.T.EAP.Portal.DTO;
using uerp.eap.com.permission.ProcessTask.Interface;
using Ufida.T.SM.Login.UIP;
using Ufida.T.EAP.IDesktop.IDesktopInterface;
using Ufida.T.EAP.IDesktop.UIP;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Privilege.Interface;
using UFIDA.U9.Base.Session;
using Lanmeria.TP.EAP.Cloud.Interface;
using Lanmeria.TP.Web.Http;
using Ufida.T.SM.Login.DTO;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.Util.ObjectUtil;
using Ufida.T.EAP.IDesktop.IDesktopDTO;
using Ufida.T.EAP.Utils;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// Web API controller; HttpGet and HttpPost on each action select the verb, and [FromBody]
    /// parameters are bound from the request body.
    /// </summary>
    public class PortalController : TApiControllerBase
    {
        /// <summary>
        /// Logger used by GetQRUrl to record an exception before it turns that exception into error
        /// text.
        /// </summary>
        Ufida.T.EAP.Logging.ILog log;

        /// <summary>
        /// 获取首页解决方案导航栏
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetUserSolution(string code)
        {
            // This runs before the try block, so an exception from the desktop-mode check is not
            // turned into a failed ReturnValue.
            bool isUseNewDesktop = PortalInterfaceService.IsUseNewDesktop(true);
            try
            {
                // The new-desktop flag goes to GetInterface so the interface returned matches the
                // current desktop mode; GetMyDesktop then produces the solution navigation for the
                // given code.
                IDesktopInterface inter = DesktopInterfaceService.GetInterface(isUseNewDesktop);
                return new ReturnValue(inter.GetMyDesktop(code), true);
            }
            catch (Exception e)
            {
                // On failure the exception message itself becomes the payload and success is
                // false; the other wrapped actions below follow this same pattern.
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取指标 按照条件查询答案可以为多个
        /// 兼容老的算法：流程查询
        /// 查询业务系统下的
        /// </summary>
        /// <param name="solutionId"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetIndicator(int solutionId)
        {
            try
            {
                // solutionId is passed straight through; the service decides which indicators
                // match, and there can be more than one.
                return new ReturnValue(PortalInterfaceService.GetIndicator(solutionId), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取指标信息
        /// <param name="codes">指标图标编号，多个以逗号分隔</param>
        /// <param name="action">执行动作，CompanyDefault，CompanyNoDefault，UserNoDefault，UserDefault</param>
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetIndicatorInfo(string codes, string action)
        {
            try
            {
                // codes is split on commas, so "a,b" becomes ["a","b"] and an empty string becomes
                // [""]. A null codes throws inside the try and comes back as a failed ReturnValue.
                return new ReturnValue(PortalInterfaceService.GetIndicatorInfo(codes.Split(','), action), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取常用功能
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetOfenUseFunc()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetOfenUseFunc(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 删除常用功能
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue DeleteOfenUseFunc(string code)
        {
            try
            {
                // The integer from the service is returned unchanged as the payload; this action
                // does not interpret it.
                int result = PortalInterfaceService.DeleteOfenUseFunc(code);
                return new ReturnValue(result, true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }

        }

        /// <summary>
        /// 获取指标选择提示
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetGoodsChoiceTips()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetGoodsChoiceTips(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }

        }

        /// <summary>
        /// 流程图
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetFlowChartString(string code)
        {
            try
            {
                // Unlike GetFlowChartFromXml, a null result here is still reported with success
                // true.
                string result = PortalInterfaceService.GetFlowChartString(code);
                return new ReturnValue(result, true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取应用分类枚举
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetAppTypeEnums()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetAppTypeEnums(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取指定类型的应用
        /// </summary>
        /// <param name="appType">应用类型</param>
        /// <param name="condition">查询条件：目前只是按应用标题查询</param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetAppItems(string appType, string condition = "")
        {
            try
            {
                // condition defaults to an empty string when the query omits it. The service
                // receives appType and condition in that order.
                return new ReturnValue(PortalInterfaceService.GetAppByItemType(appType, condition), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 查询指标分组下的指标
        /// </summary>
        /// <param name="groupId">分组id</param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetIndicatorItems(int groupId)
        {
            try
            {
                // groupId is passed through unchanged; the list of indicators comes from the
                // service.
                return new ReturnValue(PortalInterfaceService.GetIndicatorItems(groupId), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 返回一个待办事项的Json
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetTodoJson(string code = "idesk")
        {
            try
            {
                //获得三级菜单信息
                List<TodoJson> tuList = GetTodoList(code);
                // An empty to-do list ends the request early with an empty string and success
                // true, before the header or session are touched.
                if (tuList.Count == 0)
                    return new ReturnValue("", true);
                IEnumerable<string> headerValues;
                // The client sends its last known unread count in the "yersmx-x-counts" header;
                // the first value is used, and null means the header was absent.
                string unReadCountUId = this.Request.Headers.TryGetValues("yersmx-x-counts", out headerValues) ? headerValues.FirstOrDefault() : null;
                string unReadCount = MsgBasePortal.GetMsgUnReadCount();
                // The current count is written to the session on every call that gets this far,
                // whether or not the header was present.
                Session["x-counts"] = unReadCount;
                // Without the header the code falls through to the final return and answers with
                // an empty string and success true.
                if (unReadCountUId != null)
                {
                    // Counts are compared as strings. For example, header "5" with current count
                    // "5" returns an empty scriptdata wrapper, while current count "6" builds the
                    // full script.
                    if (unReadCount.Equals(unReadCountUId))
                    {
                        //未读消息数没有变化
                        return new ReturnValue("<scriptdata></scriptdata>", true);
                    }
                    else
                    {
                        //消息数有变化
                        string menuCounts = UserService.GetUserMenuCounts(true);
                        string unDone = UserService.GetUserAllCounts(true);
                        string scriptdata = "<scriptdata>";
                        // The JS of each entry is appended in the TService order set by
                        // GetTodoList, each followed by CRLF.
                        foreach (TodoJson json in tuList)
                        {
                            String script = null;
                            if (U9UserLogin.CheckIsU9())
                            {
                                // For U9 users the global names in the script are rewritten as
                                // plain text substitutions: "objMenuCountInfo.x" becomes
                                // "objMenuCountInfo_u9.x" and "objUnDoneInfo" becomes
                                // "objUnDone_u9".
                                script = json.JS.Replace("objMenuCountInfo", "objMenuCountInfo_u9").Replace("objUnDoneInfo", "objUnDone_u9") + "\r\n";
                            }
                            else
                            {
                                script = json.JS + "\r\n";
                            }
                            scriptdata += script;
                        }

                        // The video-device notice is added only when HasVerify returns false.
                        if (!VerifyService.HasVerify())
                        {
                            #region 获取未被占用的摄像头通话
                            List<ChatDevice> list = new UICallingLogic().GetVideoDevice();
                            if (list != null && list.Count > 0)
                            {
                                string js = null;
                                foreach (ChatDevice ch in list)
                                {
                                    // Devices owned by the current client, or with Source true,
                                    // are skipped. The first remaining device produces one
                                    // VideoManager.NewMessage call and the loop stops, so at most
                                    // one notice is added.
                                    if (ch.ClientID == LoginInfo.ClientID || ch.Source == true)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        // Sender name and id sit inside single-quoted JavaScript
                                        // literals, so they are passed through
                                        // JavaScriptStringEncode first.
                                        js += "VideoManager.NewMessage({synection_verify:{hostname:'" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ch.SenderName)) + "',userid:'" + HttpUtility.JavaScriptStringEncode(Convert.ToString(ch.Sender)) + "'}});\r\n";
                                        break;
                                    }
                                }
                                // If every device was skipped, js is still null, and concatenating
                                // null adds nothing to scriptdata.
                                scriptdata += js;
                            }
                            #endregion
                        }

                        // Both badge refresh calls are appended on every changed-count response,
                        // after all to-do scripts, so the client refreshes system and message
                        // badges.
                        scriptdata += "TP.Function.Defaults.OperationNotice.refreshBadgeSystem();";
                        scriptdata += "TP.Function.Defaults.OperationNotice.refreshBadgeMsg();";
                        scriptdata += "</scriptdata>";

                        return new ReturnValue(scriptdata, true);
                    }
                }

                return new ReturnValue("", true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// Builds the ordered list of script entries used by GetTodoJson. U9 users get one fixed
        /// script entry instead of the message-center to-dos. Every user then gets a status entry,
        /// whatever the message counter adds, and the custom desktop tasks, all sorted by TService.
        /// </summary>
        private List<TodoJson> GetTodoList(string code)
        {
            List<TodoJson> tuList = new List<TodoJson>();
            // 是否是U9 用户
            if (U9UserLogin.CheckIsU9())
            {
                // 进入新的UI：关闭U9标题栏和切换账套功能按钮  
                tuList.Add(new TodoJson(2, "thisJS", " var loginName=document.getElementById(\"close-login\");  if(loginName.className.indexOf(\"ntelog\")>0){  toBusinessReport();}  ", ""));
            }
            else
            {
                ExecEventService.IsOpenExecEvent();//检查是否开启消息预警
                List<TodoJson> list = MsgCenterTodoPortal.GetAllTodo(code);
                tuList.AddRange(list);
            }
            Dictionary<string, object> din = UserService.GeterLoginStatusInfo();
            // Combines the WorkPlan and ExecutionEvent values of the login status into one
            // extendJS entry, joined by a space; this runs for U9 and non-U9 users alike.
            tuList.Add(new TodoJson(3, "extendJS", din["WorkPlan"] + " " + din["ExecutionEvent"], " "));
            // The list itself is passed in, before sorting, so any entries the message counter
            // adds are sorted along with the rest.
            MyMessageService.GetMessageCount(tuList);

            List<TodoJson> coustomList = UICustomUserMenu.GetNewDesktopTaskAndAdt();
            tuList.AddRange(coustomList);
            //根据TService进行升序排序
            tuList.Sort(delegate (TodoJson m1, TodoJson m2) { return m1.TService - m2.TService; });
            return tuList;
        }

        /// <summary>
        /// 更新待办事项数量
        /// </summary>
        /// <param name="menuCode"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue UpdateTodoMsgCount(string menuCode = "idesk")
        {
            try
            {
                return new ReturnValue(UserService.GetUserTodoMsgInfo(menuCode), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 工作计划
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetWorkPlanForm(string name)
        {
            try
            {
                return new ReturnValue(WorkPlanManager.GetWorkPlanForm(name), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取二维码
        /// </summary>
        /// <returns></returns>
        private string GetQRUrl(Dictionary<string, string> qrs, string qrType)
        {
            // Only qrType "phone" selects the mini dispose page; any other value, including null,
            // selects the reader page.
            string visitUrl = qrType == "phone" ? "/NQRLogin/QRMiniDisposeList.aspx" : "/NQRLogin/QrReaderForLanmeria.aspx";
            try
            {
                // A null or empty qrType skips all work and returns an empty string.
                if (string.IsNullOrEmpty(qrType) == false)
                {
                    string token = TokenService.GetToken();
                    // The cache key combines the current token and the QR type through the QrCode
                    // key prefix, so each token-and-type pair maps to one image path.
                    var key = string.Format(QrCode.QrCodeKeyPrefix, token, qrType);
                    // This is the same dictionary the caller passed in, so adding a key below also
                    // changes the caller's dictionary.
                    var qrCache = qrs;
                    // VisitUrl picks between the encoded page path and "". HttpUtility.UrlEncode
                    // turns "/" into "%2f", and the Replace turns that into "%252f", which encodes
                    // the slash a second time.
                    var path = new QrCode(SysContext.Current.UserCode, ProjectType.TLY.ToString(), qrType, new
                    {
                        From = Request.RequestUri.Authority,
                        Token = token
                    }).VisitUrl? HttpUtility.UrlEncode(visitUrl).Replace("%2", "%252"):"";

                    // On a cache hit the stored path is reused and no new QR image is created.
                    if (qrCache.ContainsKey(key))
                    {
                        return SysContext.Current.SitePath + HttpUtility.UrlEncode("/NQRLogin/QrPicForLanmeria.aspx?paths=" + qrCache[key]);
                    }
                    else
                    {
                        // On a miss the QR image is created, its path is cached, and the
                        // dictionary is written back to the session so later requests can find it.
                        var filePath = QrCode.Create(path);
                        qrCache.Add(key, filePath);
                        Session["QRLoginCache"] = qrCache;
                        // The entire page-plus-query string is URL-encoded before SitePath is
                        // prepended, so the paths value is nested inside the encoding.
                        return SysContext.Current.SitePath + HttpUtility.UrlEncode("/NQRLogin/QrPicForLanmeria.aspx?paths=" + filePath);
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // The exception is logged and returned as prefixed text rather than rethrown, so
                // callers receive a string in place of a URL.
                log.Error(ex);
                return "QR code error:" + ex.Message.ToString();
            }
        }
       

        /// <summary>
        /// 获取当前用户租户ID，用于异次元框架判断是否在异次元租户中
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetCurrentYKJTenantId()
        {
            try
            {
                // Returns LoginInfo.ORGORSERID as the tenant id for the current login.
                return new ReturnValue(LoginInfo.ORGORSERID, true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        [HttpGet]
        public ReturnValue GetCurrentYKJUserMapping()
        {
            try
            {
                // Returns the ClientID of the current login as the user mapping.
                return new ReturnValue(LoginInfo.ClientID, true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取该租户下已开通的产品服务
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetTenantOpenedProducts()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetTenantOpenedProducts(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取当前用户授权码
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetCurCloudUserAuthCode()
        {
            try
            {
                // The auth code comes from PortalInterfaceService.GetCloudAuthCode; this action
                // only wraps it.
                return new ReturnValue(PortalInterfaceService.GetCloudAuthCode(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 常用功能添加
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        [HttpPost]
        public ReturnValue SaveSolutionItem([FromBody]SolutionItem items)
        {
            try
            {
                // The SolutionItem is bound from the JSON request body and passed to the service
                // unchanged.
                return new ReturnValue(PortalInterfaceService.SaveSolutionItem(items), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }

        }

        /// <summary>
        /// 获取消息中心的待办信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetTaskList()
        {
            // This action has no try/catch, so an exception from the message service reaches the
            // Web API pipeline instead of becoming a failed ReturnValue.
            MyMessageService myMessageService = new MyMessageService();
            return new ReturnValue(myMessageService.GetTaskList(), true);
        }

        /// <summary>
        /// 获取消息中心的通知信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetNoticeList()
        {
            // Like GetTaskList, this action has no try/catch, and each call creates a new
            // MyMessageService.
            MyMessageService myMessageService = new MyMessageService();
            return new ReturnValue(myMessageService.GetNoticeList(), true);
        }

        /// <summary>
        /// 删除个性化方案中的应用
        /// </summary>
        /// <param name="solutionItemId">个性化视图Id</param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue DeleteAppItem(int solutionItemId)
        {
            try
            {
                IDesktopRpcService rpcService = new IDesktopRpcService();
                // Deletion goes through a new IDesktopRpcService rather than
                // PortalInterfaceService; its return value is passed back as the payload.
                return new ReturnValue(rpcService.DeleteMyDesktopItem(solutionItemId), true);
            }
            catch (Exception ex)
            {
                return new ReturnValue(ex.Message, false);
            }
        }

        /// <summary>
        /// 获取首页广告位
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetAdvertiseData()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetAdvertiseData(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取信息提示GetInfoAlertData
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetInfoAlertData()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetInfoAlertData(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取版本公告信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetVersionNoticeInfo()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetVersionNoticeInfo(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 不再提示信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue SetNotShowAlertInfo(string displayModleType, int alertId, string url, string msg)
        {
            try
            {
                // All four query values are forwarded in order: display model type, alert id, url,
                // then message.
                return new ReturnValue(PortalInterfaceService.SetNotShowAlertInfo(displayModleType, alertId, url, msg), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue BuriedPointValue(object id, string value)
        {
            try
            {
                // The statistic implementation is looked up as a plugin at runtime. When none is
                // registered, the action reports failure with a message saying the custom
                // interface has no implementation.
                IStatistic m = PluginService.Instanse.GetPluginService<IStatistic>();
                if (m != null)
                {
                    // id arrives as object and is converted with Convert.ToInt32; a non-numeric
                    // value throws FormatException, which the catch turns into a failed
                    // ReturnValue.
                    return new ReturnValue(m.AddSiteVisitCountLog(Convert.ToInt32(id), value));
                }
                return new ReturnValue(null, false, "定制接口无实现");
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// APP审批列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetApproveList()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetApproveList(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// APP菜单列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetMenuList()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetMenuList(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取工作流程名称（工作流程修改了，对老的流程图取不到值所以改为String）
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetFlowChartFromXml(string code)
        {
            try
            {
                var res = PortalInterfaceService.GetFlowChartString(code);
                // A null flow chart string is reported as failure with a "no data" message, unlike
                // GetFlowChartString, which returns null with success true.
                if (null == res)
                {
                    return new ReturnValue(res, false, "未获取到数据");
                }
                return new ReturnValue(res);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取工作流程
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetFlowChart(string code)
        {
            try
            {
                // Returns the structured flow chart from GetFlowChart rather than the string form
                // used by GetFlowChartFromXml.
                return new ReturnValue(PortalInterfaceService.GetFlowChart(code), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 按功能名称查询指标开启关闭状态
        /// </summary>
        /// <param name="strFun"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetFunctionEnable(string strFun)
        {
            try
            {
                // strFun is passed through as the function name whose indicator enable state is
                // queried.
                return new ReturnValue(PortalInterfaceService.GetFunctionEnable(strFun), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取是否开启了任务通
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue IsEnableMB()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.IsEnableMB(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取数据地址
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetUrlForEnableMB()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetUrlForEnableMB(), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 恢复默认视图
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue RecoverDefault(int solId)
        {
            try
            {
                // solId is passed to RecoverDefault unchanged; the service's result becomes the
                // payload.
                return new ReturnValue(PortalInterfaceService.RecoverDefault(solId), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取此账套下的用户组方案列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetUserGroupSolution(int groupId)
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetUserGroupSolution(groupId), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取此账套下的用户组方案详情
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetUserGroupSolutionIndicator(int solutionId, int groupId)
        {
            try
            {
                // Arguments are forwarded in the order solutionId, then groupId.
                return new ReturnValue(PortalInterfaceService.GetUserGroupSolutionIndicator(solutionId,groupId), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 创建或保存个性化方案
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ReturnValue SaveUserGroupSolution([FromBody]SolutionItem items)
        {
            try
            {
                // Shares the SolutionItem body type with SaveSolutionItem but saves through
                // SaveUserGroupSolution.
                return new ReturnValue(PortalInterfaceService.SaveUserGroupSolution(items), true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 获取精斗云生日信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetAccInformation(string infoName)
        {
            try
            {
                string ret = null;
                // The account info value comes from EapUtil.JWGetAccInfo for the given name.
                ret = EapUtil.JWGetAccInfo(infoName);
                return new ReturnValue(ret);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }
        #region 首页新UI
        /// <summary>
        /// 首页条码首页卡片 ：判断用户是否开启了条码管理功能
        /// </summary>
        /// <param name="infoName"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue CheckBarCodeManageIsOpen(string infoName)
        {
            try
            {
                string ret = null;
                // The result of the barcode check is returned as a string.
                ret = DesktopUtil.CheckBarCodeManageIsOpen();
                return new ReturnValue(ret);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }

        }
        /// <summary>
        /// 首页条码首页卡片 ：查询用户最大条码规则是否都已设置成默认值，如果有未设置的则返回对应未设置的数量
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetUnSetDefaultBarcodeCount()
        {
            try
            {
                // Returns the count of barcode rules not yet set to their default, as an integer.
                int ret = DesktopUtil.GetUnSetDefaultBarcodeCount();
                return new ReturnValue(ret);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }
        /// <summary>
        /// 根据APP名称检索 开放平台中此应用是否已认证（目前支持“全员营销”）
        /// </summary>
        /// <param name="appTitle">APP的标题</param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue CheckIsAppOpenOnOpenPlatform(string appTitle)
        {
            try
            {
                // The app title is the only input; the authorization result is returned with
                // success true.
                var isAuthorize = DesktopUtil.CheckIsAppOpenOnOpenPlatform(appTitle);

                return new ReturnValue(isAuthorize, true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }

        }
        /// <summary>
        /// 根据APP名称联同 twCon 软件租户编码，来判断该租户是否处于全员营销的试用期内
        /// </summary>
        /// <param name="appName"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue CheckIsMultiMarketingDemo(string appName)
        {
            try
            {
                // The app name is passed to DesktopUtil, which performs the trial-period check.
                var checkResult = DesktopUtil.CheckIsMultiMarketingDemo(appName);
                return new ReturnValue(checkResult, true);
            }
            catch (Exception ex)
            {
                return new ReturnValue(ex.Message, false);
            }
        }

        #endregion

        [HttpGet]
        public ReturnValue CheckIsDec()
        {
            try
            {
                // Calls the same PortalInterfaceService used elsewhere, here through its fully
                // qualified name.
                bool result = Ufida.T.EAP.Portal.UIP.PortalInterfaceService.CheckIsDec();
                return new ReturnValue(result, true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }
        /// <summary>
        /// 是否启用新桌面
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue IsUseNewDesktop()
        {
            // Unlike GetUserSolution, which passes true, this calls IsUseNewDesktop with no
            // argument. It also has no try/catch.
            var result = PortalInterfaceService.IsUseNewDesktop();
            return new ReturnValue(result);
        }
        /// <summary>
        /// 记录用户关于工作台的专治选项，如 使用/不使用 新桌面
        /// </summary>
        /// <param name="isUseNewDesktop"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue SaveDesktopUserOption(bool isUseNewDesktop)
        {
            try
            {
                // Returns true only when the save did not throw; otherwise the exception message
                // comes back with success false.
                PortalInterfaceService.SaveDesktopUserOption(isUseNewDesktop);
                return new ReturnValue(true);
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 判断组织id是否为云端注册的用户
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet]
        public ReturnValue IsCloudUsingOrg(string orgId) {
            try{
                return new ReturnValue(EapUtil.IsCloudUsingOrg(orgId));
            } catch(Exception ebe) {
                return new ReturnValue(ebe.Message, false);
            }
        }
        /// <summary>
        /// 打开数据连接
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetJumpUrl(string url)
        {
            try
            {
                // The url query value is handed to GetJumpUrl, and whatever it returns becomes the
                // payload.
                return new ReturnValue(PortalInterfaceService.GetJumpUrl(url));
            }
            catch (Exception ebe)
            {
                return new ReturnValue(ebe.Message, false);
            }
        }
        /// <summary>
        /// 连接任务通
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ReturnValue OpenMTDataConfig()
        {
            try
            {
                // A POST with no body; the connection is opened from the service's own
                // configuration.
                return new ReturnValue(PortalInterfaceService.OpenMTDataConfig());
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }
        /// <summary>
        /// 检查连接状态
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue CheckLinkStatus()
        {
            try
            {
                // Returns whatever state CheckLinkStatus produces, wrapped by the single-argument
                // ReturnValue constructor.
                return new ReturnValue(PortalInterfaceService.CheckLinkStatus());
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }
        /// <summary>
        /// 获取连接菜单类型
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetMTMenuList()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetMTMenuList());
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }
        /// <summary>
        /// 获取连接步骤类型
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetMTStepList()
        {
            try
            {
                return new ReturnValue(PortalInterfaceService.GetMTStepList());
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }
        /// <summary>
        /// 获取连链接地址
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ReturnValue GetLinkUrl(string path)
        {
            try
            {
                // path is forwarded unchanged to GetLinkUrl.
                return new ReturnValue(PortalInterfaceService.GetLinkUrl(path));
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }

        /// <summary>
        /// 编辑个人桌面布局保存
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ReturnValue SaveDesktopSolution([FromBody]SolutionItem solutionItems)
        {
            try
            {
                // The edited desktop layout arrives as a SolutionItem in the body and is saved
                // through SaveDesktopSolution.
                return new ReturnValue(PortalInterfaceService.SaveDesktopSolution(solutionItems));
            }
            catch (Exception e)
            {
                return new ReturnValue(e.Message, false);
            }
        }
        
        /// <summary>
        /// 保存常用功能设置
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ReturnValue SaveOftenUsingSet([FromBody]string[] codeArrStr)
        {
            // The body is a JSON array of function codes. This action has no try/catch, so a
            // failed save propagates to the pipeline.
            return new ReturnValue(PortalInterfaceService.SaveOftenUsingSet(codeArrStr));
        }
    }
}
