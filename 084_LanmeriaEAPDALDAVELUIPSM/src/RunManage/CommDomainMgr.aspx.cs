/*
 * Serves a page whose AJAX methods let client script inspect, check and start a remote-access
 * domain and map service error codes to messages the user can read. Each method asks
 * ServiceFactory for a service and casts it to IDomainManager, INetJoinIPReporter or IStatistic.
 * The credential methods build a DomainDTO from the client's arguments, and its Type always comes
 * from GetDomainType. Results go back as plain strings or lists of string flags, and the client
 * tells the cases apart by the first entry. Caught PlatformException codes are turned into text by
 * GetErrMessage, and other exceptions become a generic failure text.
 */
using AjaxPro;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.NetJoin.Interface;
using Ufida.T.EAP.NetJoin.Utility;
using Ufida.T.EAP.UIP.Base;
using Ufida.T.SM.DTO.Tool;
using Ufida.T.SM.Interface;
using Ufida.T.UIP.Base.ExceptionHandler;
using System;
using System.Collections.Generic;
namespace Lanmeria.EAP.DALDAVEL.UIP.SM.RunManage
{
    /// <summary>
    /// SM.RunManage.CommDomainMgr 的摘要说明
    /// </summary>
    [AjaxNamespace("SM_RunManage_CommDomainMgr")] 
    public class CommDomainMgr : BasePage
    {
        private Dictionary<string, string> loginDict = new Dictionary<string, string>();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers this class with AjaxPro so that its [AjaxMethod] members can be called
                // from the page's script.
                AjaxPro.Utility_DALDAVEL.RegisterTypeForAjax(typeof(CommDomainMgr));
                IStatistic statistic = ServiceFactory.getService() as IStatistic;
                // Records a usage statistic for the current user under a fixed action code. Any
                // exception from registration or recording goes to the page's exception handler.
                statistic.RecordSystemAction("00580028760001", TPContext.Current.User as Ufida.T.EAP.DataStruct.Context.UserInfo, 1);
            }
            catch (Exception ex)
            {
                // The handler is chosen by the exception's type and renders the error on this page
                // instead of letting it escape Page_Load.
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
            }
        }

  
        [AjaxMethod]
        public string IsStart()
        {
            // "1" is sent only when the stored login count is above 2. Otherwise it stays "0".
            string isAdd = "0";
            string strUrl = string.Empty;
            string showMessage = string.Empty;
            Dictionary<string, string> loginDict = new Dictionary<string, string>();
            var domain = ServiceFactory.getService() as IDomainManager;
            var operService = ServiceFactory.getService();
            // The registration URL is fetched before the domain info because it is needed to build
            // the full host name further down.
            string domainRegUrl = domain.GetRegisterUrl();

            loginDict = domain.GetDomainInfor();
            // Without domain info, or without the "lanmeriaUser" key, the client gets the literal
            // "false" rather than the comma-separated record.
            if (loginDict != null && loginDict.Count > 0&&loginDict.ContainsKey("lanmeriaUser"))
            {
                //域名
                string prefix = loginDict["domainDomainRre"].ToString();
                if (string.IsNullOrWhiteSpace(prefix))
                {
                    // A blank prefix means no domain has been set up, so the same "false" answer
                    // is returned as when the info is missing.
                    return "false";
                }
                //账号
                string user = loginDict["lanmeriaUser"].ToString();
                //到期时间
                if (loginDict.ContainsKey("domainExpires"))
                {
                    string domainExpires = loginDict["domainExpires"].ToString();
                    // Compares the stored expiry with the server's local clock. A future date goes
                    // to the paid or unexpired branch, and anything else goes to the expired
                    // branch.
                    if (Convert.ToDateTime(domainExpires) > DateTime.Now)
                    {
                        DateTime dateTemp = DateTime.MinValue;
                        DateTime.TryParse(domainExpires, out dateTemp);
                        // An expiry in year 9999 is later than now but gets the renewal message
                        // instead of a formatted date.
                        if (dateTemp.Year == 9999)
                        {
                            showMessage = "域名已过期，请联系域名代理商续费";
                        }
                        else
                        {
                            // The date is shown in Chinese year, month and day form, for example
                            // 2030年01月05日.
                            showMessage = string.Format("已付费，未过期，{0}到期", Convert.ToDateTime(domainExpires).ToString("yyyy年MM月dd日"));
                        }
                    }
                    else
                    {
                        showMessage = string.Format("已付费，已过期，{0}到期", Convert.ToDateTime(domainExpires).ToString("yyyy年MM月dd日"));
                    }
                }

                // Joins the prefix and registration URL with exactly one dot. Prefix "abc" with
                // ".host.com" and prefix "abc" with "host.com" both give "abc.host.com".
                if (domainRegUrl.Substring(0, 1) == ".")
                {
                    strUrl = string.Concat(prefix, domainRegUrl);
                }
                else
                {
                    strUrl = string.Concat(prefix, ".", domainRegUrl);
                }
                if (loginDict.ContainsKey("domainLoginNum"))
                {
                    string domainLoginNum = loginDict["domainLoginNum"].ToString();
                    if (!string.IsNullOrWhiteSpace(domainLoginNum))
                    {
                        // Compares the login count as an integer. "3" sets the flag to "1", while
                        // "2" leaves it at "0".
                        if (Convert.ToInt32(domainLoginNum) > 2)
                        {
                            isAdd = "1";
                        }
                    }
                }
                // The client splits this result on commas by position: user, prefix, lower-cased
                // URL, message (empty when no expiry is stored) and the flag. For example:
                // "u1,abc,abc.host.com,,0".
                string retStr = user + "," + prefix + "," + strUrl.ToLower() + "," + showMessage + ","+isAdd;
                return retStr;
            }
            else
            {
                return "false";
            }
        }

       
        /// <summary>
        /// 网络状态检测
        /// </summary>
        /// <returns></returns>
        [AjaxPro.AjaxMethod()]
        public string NetCheck()
        {
            // Any exception during the check is reported as "false", the same as a network that is
            // down.
            try
            {
                var netservice = (ServiceFactory.getService() as INetJoinIPReporter);
                if (!netservice.CheckNetWork())
                {
                    return "false";
                }
                return "true";
            }
            catch
            {
                return "false";
            }
        }

        /// <summary>
        /// 启动域名前的检测
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        [AjaxMethod]
        public List<string> StartDomainCheck(string userName, string passWord, string domain )
        {
            // The list holds one or two entries. "question" or "true" come from the success path.
            // From the catches it holds "question", or "false" plus a message, or "error" plus a
            // message.
            List<string> retFlag = new List<string>();
            string showMessage = string.Empty;
            try
            {
                DomainDTO domainDTO = new DomainDTO();
                domainDTO.UserName = userName;
                domainDTO.Password = passWord;
                domainDTO.Domain = domain;

                // The domain type is read from the server side on each call. It is never taken
                // from the client.
                DomainDTO domTemp = this.GetDomainType();
                domainDTO.Type = domTemp.Type;

                IDomainManager domManager = ServiceFactory.getService() as IDomainManager;
                // CheckDomain reports problems by throwing, so its failures go to the catch blocks
                // and the online check is skipped.
                domManager.CheckDomain(domainDTO);
   
                // "question" means the domain is already online. "true" means it can be started
                // directly.
                if (domManager.CheckDomainOnline(domainDTO))
                {
                    
                    retFlag.Add("question");
                }
                else
                {
                    retFlag.Add("true");
                }
            }
            catch (PlatformException tpe)
            {
                if (retFlag.Contains("false"))
                {
                    retFlag.Remove("false");
                }
                // Code domain_005 is answered with the same "question" flag as an online domain,
                // so the client handles both cases alike.
                if (tpe.ErrorCode == "domain_005")
                {
                    retFlag.Add("question");
                }
                else
                {
                    retFlag.Add("false");
                    // Other platform codes return "false" followed by the text from GetErrMessage.
                    showMessage = this.GetErrMessage(tpe.ErrorCode, tpe.OperatingValue);
                    retFlag.Add(showMessage);
                }
            }
            catch
            {
                if (retFlag.Contains("false"))
                {
                    retFlag.Remove("false");
                }
                // Non-platform failures are flagged "error" rather than "false", so the client can
                // tell them apart from known service codes.
                retFlag.Add("error");
                retFlag.Add("启用域名失败，请重试！");  
            }
            return retFlag;
        }

        /// <summary>
        /// 检测讯企账号是否存在
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        [AjaxMethod]
        public List<string> ExsitUser(string userName, string passWord)
        {
            // Returns ["true", domain] when the account exists, with an empty string when no
            // domain is bound. Otherwise it returns ["false"].
            List<string> strList = new List<string>();
            try
            {
                DomainDTO domainDTO = new DomainDTO();
                domainDTO.UserName = userName;
                domainDTO.Password = passWord;

                DomainDTO domTemp = this.GetDomainType();
                domainDTO.Type = domTemp.Type;

                // The service's answer is a dictionary. Only "retval" equal to "true", in any
                // letter case, counts as success.
                Dictionary<string, string> retDict = (ServiceFactory.getService() as IDomainManager).CheckUser(domainDTO);
                if (retDict["retval"].ToString().ToLower() == "true")
                {
                    string domain = retDict["domain"].ToString();
                    strList.Add("true");
                    if (string.IsNullOrEmpty(domain))
                    {
                        strList.Add("");
                    }
                    else
                    {
                        strList.Add(domain);
                    }
                    return strList;
                }
                strList.Add("false");
                return strList;
            }
            catch
            {
                // Every exception, including a missing "retval" or "domain" key, gives the same
                // ["false"] result as a non-existent account.
                strList.Add("false");
                return strList;
            }
           
        }

        /// <summary>
        /// 启用账号
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string DomainStart(string userName, string passWord,string domain)
        {
            // Returns "true" on success. On failure it returns a message to display, and never the
            // string "false".
            try
            {
                DomainDTO domainDTO = new DomainDTO();
                domainDTO.UserName = userName;
                domainDTO.Password = passWord;
                domainDTO.Domain = domain;
                

                DomainDTO domTemp = this.GetDomainType();
                domainDTO.Type = domTemp.Type;


                IDomainManager domManager = ServiceFactory.getService() as IDomainManager;
                //启用域名
                domManager.StartDomain(domainDTO);
            }
            catch (PlatformException tpe)
            {
                // Known platform codes are turned into specific messages. domain_005, for
                // instance, returns its confirmation text here.
                return this.GetErrMessage(tpe.ErrorCode, tpe.OperatingValue);
            }
            catch
            {
                return "启用域名失败，请重试！";
            }
            // Recording happens outside the try block, after a successful start only. A failure
            // while recording is not turned into a message.
            IStatistic statistic = ServiceFactory.getService() as IStatistic;
            statistic.RecordSystemAction("00580028760002", TPContext.Current.User as Ufida.T.EAP.DataStruct.Context.UserInfo, 1);
            return "true";
        }
  
        /// <summary>
        /// 获取服务器信息
        /// </summary>
        /// <returns></returns>
        [AjaxPro.AjaxMethod()]
        public string GetDomainViewType()
        {
            // IGNITE maps to "tplus". Every other type, including any added later, maps to
            // "gnway".
            if (this.GetDomainType().Type == DomainDTO.DomainType.IGNITE)
            {
                return "tplus";
            }
            else
            {
                return "gnway";
            }
        }

        /// <summary>
        /// This is a public helper without [AjaxMethod]. It queries the service on every call and
        /// is used by the methods above to fill DomainDTO.Type.
        /// </summary>
        public DomainDTO GetDomainType()
        {
            return (ServiceFactory.getService() as IDomainManager).GetDomainStyle();
        }

        /// <summary>
        /// 关闭远程通道
        /// </summary>
        [AjaxPro.AjaxMethod()]
        public void StopDomainChannel()
        {
            (ServiceFactory.getService() as IDomainManager).StopDomain();
        }

        /// <summary>
        /// 获取配置文件中配置的注册链接
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public string GetRegisterUrl()
        {
            // This returns the same value that IsStart uses to build the full host name.
            return (ServiceFactory.getService() as IDomainManager).GetRegisterUrl();
        }

        /// <summary>
        /// 返回错误信息
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private string GetErrMessage(string errorCode, string operationgValue)
        {
            // Unlisted codes fall to the default, which gives the same generic failure text as
            // domain_010.
            string showMessage = string.Empty;
            switch (errorCode)
            {
                case "domain_001":
                    showMessage = "云端服务器错误";   
                    break;
                case "domain_002":
                    showMessage = "域名和密码不匹配，请重试！";
                    break;
                case "domain_003":
                    showMessage = "帐号没有通过手机验证";
                    break;
                case "domain_501":
                    showMessage = "云端服务器返回值错误";  
                    break;
                case "domain_004":
                    showMessage = "域名已过期，请联系服务商付费！";
                    break;
                case "domain_400":
                    showMessage = "云端服务器不可用";
                    break;
                case "domain_005":
                    showMessage = "此域名已经在其他服务器注册过，启用后其他服务器将不能使用域名管理！是否在此服务器启用域名管理？";
                    break;
                case "domain_006":
                    // Only domain_006 takes its text from the SM resources. The operating value
                    // from the exception fills the resource's format placeholder.
                    showMessage = string.Format(ResourceHelper.GetResourceValue("SM", "SM_DomainManager005"), operationgValue);
                    break;
                case "domain_007":
                    showMessage = "当前网络连接不可用，请先检查网络连接设置！";
                    break;
                case "domain_008":
                    showMessage = "帐号被锁定，请15分钟后再试！";
                    break;
                case "domain_009":
                    showMessage = "帐号或密码错误，请重试！";
                    break;
                case "domain_010":
                    showMessage = "启用域名失败，请重试！";
                    break;
                case "domain_011":
                    showMessage = "启用域名失败，请重试:此域名已经被其他用户注册。";
                    break;
                default:
                    showMessage = "启用域名失败，请重试！";
                    break;
            }
            return showMessage;
        }
    }
}
