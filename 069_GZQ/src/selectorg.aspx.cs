/*
 * Serves a page where a signed-in user picks an existing cloud organization, or names a new one,
 * to bind the current account set to. On first load, Page_Load exchanges the code query value for
 * a cloud user token through GetUserTokenDTO. That method caches the auth code, the token and an
 * identify value as a tuple in session under sessionKey. Page_Load then lists the user's joined
 * organizations, tags them with SignYKJTag and emits them as startup script variables. The browser
 * then calls OpenSelectOrg or ChangeSelectOrg through AjaxPro, and DoOpenSelectOrg reads the same
 * session tuple to bind, rebind or create the organization, runs follow-up sync steps, and returns
 * the URL of a result page, so a page load must fill the tuple before any binding call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using Lanmeria.TP.EAP.Cloud.Interface;
using Ufida.T.EAP.Privilege.Interface;
using System.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Aop.Server;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.Aop;
using AjaxPro;
using Ufida.T.SM.CommonInterface;
using Ufida.T.EAP.Utils.Security;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.DataStruct;
using System.Text;
using System.Text.RegularExpressions;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.B2BMall.Interface;
using Ufida.T.AA.DR.Interface;
using Lanmeria.T.ES.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.MB.Interface;
using Ufida.T.EAP.NetJoin.Interface;
using Lanmeria.T.MiniProgram.Interface;
using Ufida.T.EAP.POSBinding.Tool;
using Ufida.T.EAP.LinkerExt.Interface;
using Ufida.T.EAP.GZQ.UIP;
public partial class SelectOrg : Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Typed access to the request's profile; the cast throws if the configured profile object is
    /// not a DefaultProfile.
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }

    /// <summary>
    /// Hidden input that Page_Load fills with exception details when loading organizations fails,
    /// so the text reaches the rendered page.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden error;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// 应用程序实例。
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Session key for the Tuple of (auth code, CloudUserTokenDTO, identify) written by
    /// GetUserTokenDTO and read by DoOpenSelectOrg. The field is static, but the value it indexes
    /// lives in each user's own session.
    /// </summary>
    static string sessionKey = "csp_selectorgpagedata";

    /// <summary>
    /// Does its work only on the first request, not on postbacks. Registers the class for AjaxPro
    /// so client script can call the AjaxMethod members, then builds one script block whose
    /// variables drive the client page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            String code = String.Empty;
            String account = String.Empty;
            string pageFrom = Request.QueryString["pageFrom"];
            AjaxPro.Utility.RegisterTypeForAjax(typeof(SelectOrg));

            // A missing code value renders the failure page with an empty-auth-code message into
            // this response. Server.Execute with false does not end the page, so processing
            // continues below.
            if (Request.QueryString["code"] == null)
            {
                Server.Execute("RegistOrgRetF.aspx?msg=" + HttpUtility.UrlEncode("参数authCode为空，请关闭页面后重试"), false);
            }

            code = HttpUtility.UrlDecode(Request.QueryString["code"]);
            if (Request.QueryString["account"] != null)
            {
                account = HttpUtility.UrlDecode(Request.QueryString["account"]);
            }

            //记录是从入口界面还是引导界面进来的
            TPContext.Current.Session["SelectOrg_From"] = HttpUtility.UrlDecode(Request.QueryString["from"]);

            // jsScript collects JavaScript variable declarations. hasSelOrg is 0 when no
            // organization is listed, 1 when joinedOrgs holds a JSON array, and 2 when loading
            // failed and joinedOrgs holds a message string.
            String jsScript = String.Empty;
            var dic = null as Dictionary<string, string>;

            try
            {
                var tokenDto = this.GetUserTokenDTO(code, account);
                // When BeforeLoadData returns false it has already rendered the failure page. The
                // return still runs the finally block, so only pageFrom and entName are emitted in
                // that case.
                var result = this.BeforeLoadData(account, tokenDto);
                if (!result)
                {
                    return;
                }

                dic = this.GetJoinedOrgs(tokenDto);
                // Passed by ref because SignYKJTag replaces dic with a new dictionary whose
                // display names may carry a suffix.
                SignYKJTag(ref dic);
                if (dic.Count == 0)
                {
                    jsScript = "var hasSelOrg=0;";
                }
                else
                {
                    jsScript = "var hasSelOrg=1;var joinedOrgs=" + OrgDicToJSONStr(dic) + ";";
                }
                // Emitted only when the token carries a cloud user id, so client script has to
                // cope with cloudUserId being undefined.
                if (!string.IsNullOrEmpty(tokenDto.CloudUserId))
                {
                    jsScript = jsScript + "var cloudUserId=" + tokenDto.CloudUserId + ";";
                }
            }
            catch (Ufida.T.EAP.ErrorInfo.PlatformException ex)
            {
                // A PlatformException is shown to the user as a network problem, while the full
                // details go to the hidden error field.
                this.error.Value = "PlatformException: ErrorCode:" + ex.ErrorCode + "Message:" + ex.Message + "StackTrace:" + ex.StackTrace;
                jsScript = "var hasSelOrg=2;var joinedOrgs='当前网络不可用，请检查网络设置。';";
            }
            catch (Exception ex)
            {
                // Any other exception is shown as an internal error. The hidden field also records
                // the code and account values for diagnosis.
                this.error.Value = "Exception: Message:" + ex.Message + "StackTrace:" + ex.StackTrace + "code:" + code + " account: " + account;
                jsScript = "var hasSelOrg=2;var joinedOrgs='内部异常，请联系支持人员。';";
            }
            finally
            {
                // Runs on success, failure and early return alike. pageFrom is HTML-encoded and
                // the company name JavaScript-encoded before being placed inside single-quoted
                // script strings, and everything is registered as one startup script under the key
                // orgs.
                jsScript = jsScript + "var pageFrom='" + HttpInterceptor.HtmlEncode(pageFrom) + "';";
                jsScript = jsScript + "var entName='" + HttpUtility.JavaScriptStringEncode(GetCompanyName()) + "';";
                ClientScript.RegisterStartupScript(this.GetType(), "orgs", "<script type='text/javascript'>" + jsScript + "</script>");
            }
        }
    }

    /// <summary>
    /// Builds a copy of dic in which each organization whose GetYKJTenantId lookup returns
    /// non-blank text gets a fixed suffix on its display name, then swaps the copy into the
    /// caller's variable. Null or empty input is left as it is. Writing into a separate dictionary
    /// avoids changing dic while its Keys are being enumerated.
    /// </summary>
    private void SignYKJTag(ref Dictionary<string, string> dic)
    {
        if (dic == null || dic.Count == 0)
        {
            return;
        }
        var newDic = new Dictionary<string, string>();
        var cloudService = ServiceFactory.getService() as ICloudService;

        foreach (var key in dic.Keys)
        {
            try
            {
                // The entry is copied before the lookup, so an organization whose lookup throws
                // keeps its plain name; the exception is only logged and the loop moves on.
                newDic[key] = dic[key];
                if (!string.IsNullOrWhiteSpace(cloudService.GetYKJTenantId(key))) // 是否开通友空间
                {
                    newDic[key] = string.Format("{0}(已开通友空间)", newDic[key]);
                }
            }
            catch (Exception ex)
            {
                UIPLogManager.Log("SignYKJTag给云企业打友空间标记时出错，error:" + ex.Message + ",orgid:" + key);
            }
        }

        dic = newDic;
    }

    /// <summary>
    /// Reads CompanyName from the first row of the account's modify-account table. Any failure,
    /// including an empty table or a missing service, yields an empty string so the page still
    /// renders.
    /// </summary>
    private string GetCompanyName()
    {
        try
        {
            IAccount accountSer = ServiceFactory.getService() as IAccount;
            DataTable dtModifyAccount = accountSer.GetModifyAccount().DataTable;
            return dtModifyAccount.Rows[0]["CompanyName"].ToString();
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Public overload that resolves the token through the session cache in GetUserTokenDTO and
    /// then lists joined organizations; calling it also fills the session tuple as a side effect.
    /// </summary>
    public Dictionary<string, string> GetJoinedOrgs(string authCode, string identify)
    {
        var tokenDto = this.GetUserTokenDTO(authCode, identify);
        return this.GetJoinedOrgs(tokenDto);
    }

    /// <summary>
    /// Writes dic as a JSON array of objects with id (the key) and val (the HTML-encoded display
    /// name). The trailing comma is removed after the loop. The length check skips that removal
    /// when only the opening bracket was written, so an empty dictionary gives []. Example:
    /// {"a":"X"} produces [{"id":"a","val":"X"}].
    /// </summary>
    private string OrgDicToJSONStr(Dictionary<string, string> dic)
    {
        var sb = new StringBuilder(256);
        sb.Append("[");

        foreach (var key in dic.Keys)
        {
            sb.Append("{");
            sb.AppendFormat("\"id\":\"{0}\",\"val\":\"{1}\"", key, HttpUtility.HtmlEncode(dic[key]));
            sb.Append("},");
        }

        if (sb.Length > 1)
        {
            sb.Remove(sb.Length - 1, 1);
        }

        sb.Append("]");
        return sb.ToString();
    }

    /// <summary>
    /// Returns the token for authCode, reusing the session tuple when it was created for the same
    /// auth code. A cached tuple for a different code is discarded first, so a new code always
    /// leads to a fresh GetCloudUserToken call. When identify is null or empty it is replaced from
    /// the cloud user's details, and the result is stored as the tuple's third item for
    /// DoOpenSelectOrg. Whatever GetCloudUserToken returns, null included, is cached and returned.
    /// </summary>
    private CloudUserTokenDTO GetUserTokenDTO(string authCode, string identify)
    {
        CloudUserTokenDTO tokenDto = null;

        if (TPContext.Current.Session[sessionKey] != null)
        {
            Tuple<string, CloudUserTokenDTO, string> cachedToken = TPContext.Current.Session[sessionKey] as Tuple<string, CloudUserTokenDTO, string>;
            // Compared using the current culture. An equal code keeps the cache, so repeated page
            // loads with the same code avoid another token request.
            if (!cachedToken.Item1.Equals(authCode, StringComparison.CurrentCulture))
            {
                TPContext.Current.Session[sessionKey] = null;
            }
        }

        if (TPContext.Current.Session[sessionKey] == null)
        {
            var cloudService = ServiceFactory.getService() as ICloudService;
            tokenDto = cloudService.GetCloudUserToken(authCode);
            //用接口返回的手机号或邮箱替换账号
            if (identify == null || identify == "")
            {
                if (tokenDto != null)
                {
                    CloudUserDTO cloudUserDto = cloudService.GetCloudUserInfoByToken(tokenDto.AccessToken);
                    if (cloudUserDto != null)
                    {
                        // Mobile wins; Email is used whenever Mobile is null or empty, even if
                        // Email is empty too.
                        identify = (cloudUserDto.Mobile != null && cloudUserDto.Mobile != "") ? cloudUserDto.Mobile : cloudUserDto.Email;
                    }
                }
            }
            TPContext.Current.Session[sessionKey] = System.Tuple.Create<string, CloudUserTokenDTO, string>(authCode, tokenDto, identify);
        }

        return (TPContext.Current.Session[sessionKey] as Tuple<string, CloudUserTokenDTO, string>).Item2;
    }

    /// <summary>
    /// Looks up the cloud user by access token and returns that user's joined organization map (id
    /// to display name) after filterOrgs. An unknown user yields an empty dictionary. tokenDto is
    /// dereferenced, so it must not be null.
    /// </summary>
    private Dictionary<string, string> GetJoinedOrgs(CloudUserTokenDTO tokenDto)//获得账户已经加入的云企业 
    {
        var cloudService = ServiceFactory.getService() as ICloudService;
        var cloudUser = cloudService.GetCloudUserInfoByToken(tokenDto.AccessToken);
        if (cloudUser == null)
        {
            return new Dictionary<string, string>();
        }

        return filterOrgs(cloudUser.JoinedOrgIdDic);
    }

    /// <summary>
    /// Removes from dic every organization returned by the cloud service's org list lookup, plus
    /// every organization whose display name is null or empty, and returns the same dictionary
    /// instance changed in place. Removal runs in a second loop over tenants, so dic is not changed
    /// while its keys are enumerated. Example: {A:"x", B:"", C:"y"} with the lookup returning [C]
    /// ends as {A:"x"}.
    /// </summary>
    private Dictionary<string, string> filterOrgs(Dictionary<string, string> dic)
    {
        if (dic.Count == 0)
        {
            return dic;
        }
        var cloudService = ServiceFactory.getService() as ICloudService;
        var tenants = cloudService.GetTPlusCloudOrgList(dic.Keys.ToList());

        foreach (var key in dic.Keys)
        {
            if (string.IsNullOrEmpty(dic[key]) && !tenants.Contains(key))
            {
                tenants.Add(key);
            }
        }
        foreach (var tenant in tenants)
        {
            dic.Remove(tenant);
        }

        return dic;
    }

    /// <summary>
    /// AjaxPro entry point for first-time binding; passes open as the page mode.
    /// </summary>
    [AjaxPreventInjection(true)]
    [AjaxPro.AjaxMethod(AjaxPro.HttpSessionStateRequirement.ReadWrite)]
    public string OpenSelectOrg(String radioValue, String entName, string ykjFlag, string mobile)
    {
        return DoOpenSelectOrg(radioValue, entName, "open", ykjFlag, mobile);
    }

    /// <summary>
    /// AjaxPro entry point for rebinding. Change mode also removes the current cloud app and runs
    /// AfterRemoveCloudOrg before binding.
    /// </summary>
    [AjaxPreventInjection(true)]
    [AjaxPro.AjaxMethod(AjaxPro.HttpSessionStateRequirement.ReadWrite)]
    public string ChangeSelectOrg(String radioValue, String entName, string ykjFlag, string mobile)
    {
        return DoOpenSelectOrg(radioValue, entName, "change", ykjFlag, mobile);
    }

    /// <summary>
    /// Binds the account set to a cloud organization and returns the URL of the result page.
    /// radioValue is either an organization id to join or the literal entName, which means create a
    /// new organization named entName. The mode checks below test fromPage for open, start and
    /// change. The two checks before the try throw straight to the AJAX caller, while errors inside
    /// the try become a failure-page URL.
    /// </summary>
    [AjaxPreventInjection(true)]
    [AjaxPro.AjaxMethod(AjaxPro.HttpSessionStateRequirement.ReadWrite)]
    public string DoOpenSelectOrg(String radioValue, String entName, String fromPage, string ykjFlag, string mobile)
    {
        if (string.IsNullOrEmpty(radioValue))
        {
            throw new Exception("orgError_请选择企业");
        }

        if (radioValue == "entName" && string.IsNullOrEmpty(entName))
        {
            throw new Exception("orgError_请填写企业名称");
        }

        try
        {

            var cloudAppService = ServiceFactory.getService() as ICloudAppService;
            var cloudService = ServiceFactory.getService() as ICloudService;
            // Records whether the app was Stopped before anything here changes it. Later, together
            // with loginNewYYSuite, this decides whether the message channel option is set to 0.
            var addAppFlag = cloudAppService.GetCloudAppState() == CloudAppStateEnum.Stopped;
            //账套状态为已启用，并且fromPage != "change"，返回提醒“帐套已绑定云企业”
            if (cloudAppService.GetCloudAppState() != CloudAppStateEnum.NotBind && fromPage != "start" && fromPage != "change")
            {
                // Reached when the app state is anything but NotBind and the mode is neither start
                // nor change; those two modes skip this check.
                throw new Exception("帐套已绑定云企业，请重新登陆T+。");
            }

            //创建云企业
            if (radioValue == "entName")
            {
                // The new-name checks run only when creating: at most 50 characters, none of the
                // three full-stop variants or line breaks, and no existing organization with the
                // same full name.
                if (entName.Length > 50)
                {
                    throw new Exception("orgError_企业名称不能超过50个汉字。");
                }

                if (!Regex.IsMatch(entName, @"^[^.。．\r\n]*$"))
                {
                    throw new Exception("企业名称不能包含.。．回车等特殊字符");
                }

                //校验企业名称是否已存在
                if (!string.IsNullOrEmpty(cloudService.GetCloudOrgIdyFullName(entName)))
                {
                    throw new Exception("orgError_该企业已存在，请修改企业名称。");
                }
            }

            // oldOrgId is captured before binding so that CheckAndSyncCloudEnterprise and
            // ChangePrinterOrgid can still refer to the previous organization.
            var userInfo = TPContext.Current.User as UserInfo;
            var oldOrgId = userInfo.OrgId;

            var cloudAppSrv = ServiceFactory.getService() as ICloudAppService;
            // This is the whole session tuple left by GetUserTokenDTO: Item2 is the token and
            // Item3 the identify value.
            var tokenDto = TPContext.Current.Session[sessionKey] as Tuple<string, CloudUserTokenDTO, string>;

            //判断原账套是否全新（之前是否开通过云企业）
            //如果开通过，则要授权其他功能
            bool loginNewYYSuite = false;
            // loginNewYYSuite becomes true only when GetTenantOpenedProducts returns without
            // throwing for the current OrgId; any exception leaves it false.
            try
            {
                cloudService.GetTenantOpenedProducts(userInfo.OrgId);
                loginNewYYSuite = true;
            }
            catch (Exception)
            {
            }

            var service = ServiceFactory.getService() as ICollaborationAppService;//包括绑定其他完成其他需要事先调用的任务
            //换绑云企业至新的组织，并缓存Token，写用户登陆日志，作异步调用耗时的操作
            var resultBeforeBindCloudUser = service.BeforeBindToCloudUser(TPContext.Current.User.UserID, tokenDto.Item3, tokenDto.Item2.CloudUserId);
            if (resultBeforeBindCloudUser.Item1 != 1)
            {
                throw new Exception(resultBeforeBindCloudUser.Item2);
            }

            //T+美团版 仅在【换绑云企业】时检查美团连接器组织问题
            if (ServerConstants.GetEditionType() == SpecialEditionType.MEITUANDSF &&
                "change".Equals(fromPage, StringComparison.InvariantCultureIgnoreCase) && (radioValue != "entName"))
            {
                // Runs in one special edition only, and only in change mode with an existing
                // organization. The user must already belong to the target organization's linker.
                // When the check itself fails, with checkSuccess false, binding goes ahead.
                var checkSuccess = true;
                var isMTJoinedFlag = cloudService.IsJoinedLinker(userInfo.CloudUserId, radioValue, out checkSuccess);
                if (checkSuccess && !isMTJoinedFlag)
                {
                    UIPLogManager.Log("当前选中云企业已开通美团连接器，当前用户不在该连接器中，请选择其它云企业");
                    throw new Exception("当前选中云企业已开通美团连接器，当前用户不在该连接器中，请选择其它云企业");
                }
            }

            //绑定云企业
            var joinOrgid = string.Empty;
            if ("start".Equals(fromPage, StringComparison.InvariantCultureIgnoreCase) || "change".Equals(fromPage, StringComparison.InvariantCultureIgnoreCase))
            {
                // Both start and change clear the user's stored cloud app information before
                // binding; open does not.
                var userSrv = ServiceFactory.getService() as IUserService;
                userSrv.ClearCloudAppInfos(userInfo.UserID);
            }

            if ("change".Equals(fromPage, StringComparison.InvariantCultureIgnoreCase))
            {
                // The app DTO is read before RemoveCloudApp so that AfterRemoveCloudOrg still has
                // the old OrgId to clean up.
                var appDto = cloudAppSrv.GetCloudAppDTO();
                cloudAppSrv.RemoveCloudApp(tokenDto.Item2);
                //业务相关的处理
                AfterRemoveCloudOrg(appDto, tokenDto.Item2);
            }

            // Creating returns the new organization id in joinOrgid; joining an existing one
            // leaves joinOrgid empty.
            if (radioValue == "entName")
            {
                joinOrgid = cloudAppSrv.CreateAndJoinNewCloudOrg(userInfo.UserID, tokenDto.Item2, tokenDto.Item3, entName);
            }
            else
            {
                cloudAppSrv.CreateAndJoinExistCloudOrg(userInfo.UserID, tokenDto.Item2, tokenDto.Item3, radioValue);
            }
            // Example: joining organization X gives newOrgId X, while creating uses the id
            // returned by CreateAndJoinNewCloudOrg.
            var newOrgId = string.IsNullOrWhiteSpace(joinOrgid) ? radioValue : joinOrgid;

            //切换到subcenter
            var accountService = ServiceFactory.getService() as IAccountService;
            // Tells CheckAndSyncCloudEnterprise whether this is a rebind; open and start both pass
            // Start.
            var fromFlag = "change".Equals(fromPage, StringComparison.InvariantCultureIgnoreCase) ? "ChangeSelectOrg" : "Start";//标记当前交互界面
            accountService.CheckAndSyncCloudEnterprise(userInfo.DataSource, null,
                fromFlag,//标记当前交互界面
                oldOrgId);

            //写log
            AddOperateLog(fromPage, radioValue == "entName" ? entName : radioValue);

            //处理友空间
            if ("1".Equals(ykjFlag))
            {
                // With ykjFlag 1 the new organization is synced through SyncOrgToYKJ using the
                // mobile number from the client. Otherwise CheckYKJAndUpdateAppVersion is called
                // for it.
                cloudService.SyncOrgToYKJ(newOrgId, tokenDto.Item2.CloudUserId, mobile);
            }
            else
            {
                var mbService = ServiceFactory.getService<IMBManagerService>();
                mbService.CheckYKJAndUpdateAppVersion(userInfo.DataSource, newOrgId, string.Empty, string.Empty);
            }

            //美间消息配置项 1-关 0-开
            var accProvider = ServiceFactory.getService() as IAccountOptionService;
            // MBMessageChannel becomes 1 when ykjFlag is 1. It becomes 0 when the previous
            // organization had opened products or the app was not Stopped beforehand. It stays
            // unchanged when a Stopped app is started for an organization without opened products.
            var optionInfo = accProvider.GetAccountInfo("MBMessageChannel");
            if ("1".Equals(ykjFlag))
            {
                optionInfo.Value = "1";
                accProvider.Update(optionInfo);
            }
            else if (loginNewYYSuite || !addAppFlag)
            {
                optionInfo.Value = "0";
                accProvider.Update(optionInfo);
            }

            //同步接入服务注册对象
            try
            {
                // Reporting the new organization to the net-join service is best effort; any
                // exception is swallowed.
                var netIp = ServiceFactory.getService() as INetJoinIPReporter;

                netIp.SendEnterpriseInfo(newOrgId);

                netIp.IPReporting();
            }
            catch (System.Exception)
            { }

            //同步邀请码对应EnterPrise
            try
            {
                var invite = ServiceFactory.getService() as IMiniProgramInviteService;

                invite.TransferToNotInvitedState();//账套只能对应为 被邀请注册或 未被邀请两种状态,若是企业注册状态解绑,则状态为未被邀请注册

                // Because this follows TransferToNotInvitedState inside the same swallowed try, an
                // exception there also skips storing the new OrgId on the current user.
                userInfo.OrgId = newOrgId;//更新userInfo中的OrgId信息

                TPContext.Current.SetUser(userInfo);
            }
            catch (Exception)
            {
            }

            //订阅的线下小卖零售应用记录最新信息的云组织Id
            var retailService = (ISMRetailService)ServiceFactory.getService();
            // Unlike the best-effort steps above, a failure to update the retail account is
            // rethrown with a fixed message. The general catch then sends the user to the failure
            // page, and the steps already done are not undone.
            var isCCApp = retailService.IsOpenCCApp(string.Empty);
            if (isCCApp)
            {
                try
                {
                    //更新线下小卖的云组织Id信息
                    var accountRetailService = (ISMRetailAccountService)ServiceFactory.getService();
                    accountRetailService.UpdateCCAccount(newOrgId);
                }
                catch (Exception)
                {
                    throw new Exception("同步换绑至新零售账套失败!");
                }
            }

            //换绑云企业后更新企业列表中的企业编码数据
            retailService.ChangePrinterOrgid(oldOrgId, newOrgId, string.Empty);

            //参照语义变更---换绑云企业时判断并修改菜单级权限值
            try
            {
                // Clears linker user data, then mirrors CheckLinkInitStatus into two account
                // options and the visibility of one menu. When a linker exists, status becomes 1,
                // the configured user becomes the current cloud user id, and the user is added to
                // the linker. Otherwise status becomes 0 and the user is cleared. Any exception
                // here is only logged.
                var linkerManage = (ILinkerUserManageService)ServiceFactory.getService();
                linkerManage.ClearData();
                var exitLinker = cloudService.CheckLinkInitStatus();
                AccInformationDTO info;
                if (exitLinker)//连接器开通
                {
                    info = accProvider.GetAccountInfoByName(string.Empty, "OpenMTDataConfigStatus");
                    info.Value = "1";
                    accProvider.Update(info);
                    var infoUserId = accProvider.GetAccountInfoByName(string.Empty, "OpenMTDataConfigUser");
                    infoUserId.Value = ((UserInfo)TPContext.Current.User).CloudUserId;
                    accProvider.Update(infoUserId);
                    cloudService.AddCurrentLinkUser();//添加用户到美团连接器
                }
                else//连接器未开通
                {
                    info = accProvider.GetAccountInfoByName(string.Empty, "OpenMTDataConfigStatus");//未开通
                    info.Value = "0";
                    accProvider.Update(info);
                    var infoUserId = accProvider.GetAccountInfoByName(string.Empty, "OpenMTDataConfigUser");
                    infoUserId.Value = "";
                    accProvider.Update(infoUserId);
                }
                var iMenuService = (IMenuService)ServiceFactory.getService();
                iMenuService.SetMenuVisibility("MTDataConfigAccountManage", exitLinker);
            }
            catch (Exception e)
            {
                UIPLogManager.Log("换绑云企业检查连接器是否开通异常，msg:" + e.Message);
            }

            //为了释放内存
            TPContext.Current.Session[sessionKey] = null;
            // SelectOrg_From was stored by Page_Load. When present it is consumed, and an empty
            // value counts as 1. The value picks which page-open code is recorded, and values
            // other than 1, 2 and 3 record the same code as 2.
            if (TPContext.Current.Session["SelectOrg_From"] != null)
            {
                string from = TPContext.Current.Session["SelectOrg_From"].ToString();
                if (string.IsNullOrEmpty(from))
                {
                    from = "1";//默认入口界面
                }
                TPContext.Current.Session.Remove("SelectOrg_From");
                //记录成功页打开
                if (from == "1")//入口界面
                {
                    StatisticHelper.RecordPageOpen("00580028571003");
                }
                else if (from == "2")//开通向导界面
                {
                    StatisticHelper.RecordPageOpen("00580028571005");
                }
                else if (from == "3")//入门指导界面
                {
                    StatisticHelper.RecordPageOpen("00580028571004");
                }
                else
                {
                    StatisticHelper.RecordPageOpen("00580028571005");
                }
                // The from value is passed on, and cloudUserOrgId is added only when a new
                // organization was created. Example: from 2 with created id N gives
                // RegistCloudOrgRetT.aspx?action=open&from=2&cloudUserOrgId=N.
                var url = $"RegistCloudOrgRetT.aspx?action=open&from={from}";
                if (!string.IsNullOrEmpty(joinOrgid))
                {
                    url += "&cloudUserOrgId=" + joinOrgid;
                }
                return url;
            }

            // Without a stored origin, the success URL carries only action=open.
            return "RegistCloudOrgRetT.aspx?action=open";
        }
        catch (Ufida.T.EAP.ErrorInfo.PlatformException ex)
        {
            // Platform and business errors pass only their ErrorCode to the failure page, in the
            // query string.
            return "RegistOrgRetF.aspx?msg=" + ex.ErrorCode;
        }
        catch (Ufida.T.EAP.ErrorInfo.BusinessException ex)
        {
            return "RegistOrgRetF.aspx?msg=" + ex.ErrorCode;
        }
        catch (Exception ex)
        {
            // Other exceptions, including the name checks thrown inside the try, reach the failure
            // page through session rather than the URL.
            TPContext.Current.Session["RegistOrgRetF_msg"] = ex.Message;
            return "RegistOrgRetF.aspx";
        }
    }

    /// <summary>
    /// 添加启用、使用云企业操作日志
    /// </summary>
    private void AddOperateLog(String fromPage, String newOrgInfo)//记录启用企业操作日志
    {
        // Maps fromPage, ignoring case, to an event key, display name and message, appends
        // newOrgInfo after a comma, and writes a success entry to the operation log. Unknown modes
        // log as Unknown. Any failure is only written to the UI log, so logging never interrupts
        // binding.
        try
        {
            var accountEvent = string.Empty;
            var accountEventDisplayName = string.Empty;
            var accountMsg = string.Empty;
            if ("open".Equals(fromPage, StringComparison.InvariantCultureIgnoreCase))
            {
                accountEvent = "OpenOrg";
                accountEventDisplayName = "开通云企业";
                accountMsg = "新开通云应用";
            }
            else if ("start".Equals(fromPage, StringComparison.InvariantCultureIgnoreCase))
            {
                accountEvent = "StartOrg";
                accountEventDisplayName = "启用云企业";
                accountMsg = "停用状态下启用全新云企业";
            }
            else if ("change".Equals(fromPage, StringComparison.InvariantCultureIgnoreCase))
            {
                accountEvent = "ChangeOrg";
                accountEventDisplayName = "换绑云企业";
                accountMsg = "换绑云企业";
            }
            else
            {
                accountEvent = "Unknown";
                accountEventDisplayName = "Unknown";
                accountMsg = "Unknown";
            }
            accountMsg = accountMsg + "," + newOrgInfo;
            var logSrv = ServiceFactory.getService() as IOperationLogService;
            logSrv.AddLog(Ufida.T.EAP.CommonDTO.BringType.None, "SYS", accountEvent, accountEventDisplayName, Ufida.T.EAP.CommonDTO.Status.Success, "", accountMsg);
        }
        catch (Exception ex)
        {
            UIPLogManager.Log(string.Format("AddOperateLog出错:{0},fromPage:{1}", ex.Message, fromPage));
        }
    }

    //检验云账号是否设置手机号，供原有账套换绑云企业专用

    [AjaxMethod]
    public object CheckMobileBeforeSyncYKJ(string cloudUserId)
    {
        // Falls back to the signed-in user's cloud id when none is given. Returns status 0 with a
        // message when there is no id, the id is unknown, or the lookup throws; a result that
        // lacks this id throws on the indexer and is also reported as status 0. Otherwise it
        // returns status 1, with data 1 when the first identify value is non-blank and data 0 when
        // it is blank.
        if (string.IsNullOrWhiteSpace(cloudUserId))
        {
            cloudUserId = ((UserInfo)TPContext.Current.User).CloudUserId;
        }
        if (string.IsNullOrWhiteSpace(cloudUserId))
        {
            return new { status = 0, message = "当前账号非云平台账号" };
        }
        try
        {
            //云账号中心id不为空，去获取账号详情。
            var collaborationAppServ = ServiceFactory.getService<ICollaborationAppService>();
            var userids = new List<string> { cloudUserId };
            var identifys = collaborationAppServ.GetIdentifysByCloudUserIds(userids);
            if (identifys.Count == 0)
            {
                return new { status = 0, message = "不存在的云平台账号" + cloudUserId };
            }

            //如果为空，则告诉前端该情况。
            var userIdentify = identifys[cloudUserId].Item1;
            if (string.IsNullOrWhiteSpace(userIdentify))
            {
                return new { status = 1, data = 0 };
            }

            //非空，则告诉前端可以执行下一步
            return new { status = 1, data = 1 };
        }
        catch (Exception ex)
        {
            return new { status = 0, message = ex.Message };
        }
    }

    /// <summary>
    /// 移除云企业：页面换绑时使用
    /// 真正调用的AOP，具体的业务处理逻辑
    /// </summary>
    private void AfterRemoveCloudOrg(CloudAppDTO appDto, CloudUserTokenDTO tokenDto)
    {
        // Cleans up services tied to the old organization in appDto.OrgId, in this order:
        // disabling the B2B corp, clearing stored authorization, clearing member tokens, POS
        // unregistration using the PosAppKey and PosAppSecret options, and removing the
        // org-to-web-server binding with the user's access token. Non-blank out text from
        // DisableCorpInB2B aborts the remaining steps by throwing. After that, b2bExMsg only
        // gathers progress markers that are logged once at the end, and every exception propagates
        // to DoOpenSelectOrg's catch.
        var b2bExMsg = string.Empty;
        try
        {
            //换绑云组织时清理企业的AB采云网站信息
            var mallService = ServiceFactory.getService() as IB2BComm;
            mallService.DisableCorpInB2B(appDto.OrgId, out b2bExMsg);
            if (!string.IsNullOrWhiteSpace(b2bExMsg))
            {
                throw new Exception(b2bExMsg);
            }

            b2bExMsg += ",ClearAliAuthStore begin";
            //绑定、换绑云账号后清除阿里授权信息
            var esService = ServiceFactory.getService() as IESAuthService;
            esService.ClearAliAuthStore(appDto.OrgId, TPContext.Current.User.DataSource);
            b2bExMsg += ",ClearAliAuthStore end";

            //解绑或换绑时需要清除token，同时清除非标报表口令
            var memService = ServiceFactory.getService<IMember>();
            memService.ClearTokenWhenRestoreAccount(TPContext.Current.User.DataSource);

            //各个版本的处理
            //1、POS版
            var b2BCompatService = ServiceFactory.getService() as IAccountOptionService;
            var optionInfoPosAppKey = b2BCompatService.GetAccountInfo("PosAppKey");
            var optionInfoPosAppSecret = b2BCompatService.GetAccountInfo("PosAppSecret");
            b2bExMsg += "BindingUtility().Unregister begin\r\n";
            // Whatever Unregister returns is only appended to the log text; the remaining steps
            // run either way.
            var posUnregisterResult = new BindingUtility().Unregister(appDto.OrgId, ((UserInfo)TPContext.Current.User).AccountTrueID, null, optionInfoPosAppKey.Value, optionInfoPosAppSecret.Value);
            b2bExMsg += "BindingUtility().Unregister end success=" + posUnregisterResult + "\r\n";

            //对webservices解除绑定
            b2bExMsg += string.Format("cloudSrv.RemoveBindingOrgIdAndWebServer begin orgid:{0}\r\n", appDto.OrgId);
            //换绑云企业时通知soa与云企业的绑定关系
            var cloudSrv = ServiceFactory.getService<ICloudService>();
            cloudSrv.RemoveBindingOrgIdAndWebServer(appDto.OrgId, tokenDto.AccessToken, string.Empty);
            b2bExMsg += "cloudSrv.RemoveBindingOrgIdAndWebServer end\r\n";

            UIPLogManager.Log("AfterRemoveCloudOrg end,b2bExMsg=" + b2bExMsg);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// 检查字符串是否有非法字符
    /// </summary>
    /// <returns></returns>
    private bool CheckHasNotAllowedChar(string str)
    {
        // Returns true at the first character from a fixed set: backslash, @, #, $, %, ^, &, *, !,
        // ? and the double quote. An empty string returns false.
        foreach (var item in str)
        {
            if (item == '\\' || item == '@' || item == '#' || item == '$' || item == '%' || item == '^' || item == '&' || item == '*' || item == '!' || item == '?' || item == '"')
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 查看账户是否已经加入了其他的组织，若已经加入，则跳转到已加入界面，否则当前界面不跳转
    /// </summary>
    private Boolean BeforeLoadData(string identify, CloudUserTokenDTO tokenDto)
    {
        // Asks the collaboration service whether the user may bind with this identify value and
        // cloud user id. Here identify is the raw account query value, not the replacement stored
        // in the session tuple. Any result other than 1 stores the returned message for the
        // failure page, renders that page into the current response, and returns false so
        // Page_Load stops before listing organizations.
        var service = ServiceFactory.getService() as ICollaborationAppService;//包括绑定其他完成其他需要事先调用的任务
        var resultBeforeBindCloudUser = service.BeforeBindToCloudUser(TPContext.Current.User.UserID, identify, tokenDto.CloudUserId);
        if (resultBeforeBindCloudUser.Item1 != 1)
        {
            TPContext.Current.Session["RegistOrgRetF_msg"] = resultBeforeBindCloudUser.Item2;
            Server.Execute("RegistOrgRetF.aspx", false);
            return false;
        }
        return true;
    }
}
