/*
 * Drives the user card page. Page_Load reads Action, UserID and IsGroup from the request, resolves
 * the user's group, shapes the voucher and toolbar, and fills the voucher for modify or add,
 * keeping the UserDTO in the session under "UpdatedUserDto". The client then calls the AjaxPro
 * methods under the UserCard namespace; most of them go through ConvertFromVoucher, which reloads
 * the stored user into udto and lays the submitted fields over it. SaveCard validates that result,
 * applies the group and marketing organ rules, creates or updates the user, then clears caches and
 * syncs archive data.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.SystemObject;
using Ufida.T.DST.ES;
using AjaxPro;
using Ufida.T.EAP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.Utils;
using Ufida.T.EAP.Privilege;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Web;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Logging;
using Ufida.T.BAP.Web.Base.ObjectInfo;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.AA.Interface.UserDefineArticle;
using Ufida.T.AA.Interface;
using System.Text.RegularExpressions;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.SM.CommonInterface;
using System.Diagnostics;
using Ufida.T.H.Pay.AppInterface;
using Ufida.T.EAP.CommonDTO;
using Lanmeria.TP.EAP.Cloud.Interface;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.NetJoin.Interface;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using System.Runtime.Remoting.Messaging;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.EAP.Login;
using Ufida.T.EAP.Interface;
using Ufida.T.SM.Login.Interface;
using Ufida.T.SM.Interface;
using Ufida.T.SM.DTO;
using Ufida.T.WF.TempWork;
using RecordHandler;
using Ufida.T.AA.DTO.PaymentPlan;
using Ufida.T.EAP.WF.Interface;
using Ufida.T.SM.Login;
using System.Collections.Generic;
using Ufida.T.EAP.DataStruct;
using Lanmeria.T.ES.Interface;
using UserDTO = Ufida.T.EAP.Privilege.UserDTO;
using DeploymentType = Ufida.T.EAP.DataStruct.Context.TPDeployment.DeploymentType;
using ProductLine = Ufida.T.EAP.DataStruct.Context.TPDeployment.ProductLine;
using ServerConstants = Ufida.T.EAP.Aop.Server.ServerConstants;

[AjaxNamespace("UserCard")]
public partial class SM_Privilege_UserCard : PrivilegePageBase
{
    /// <summary>
    /// Each service is fetched once per page instance through ServiceFactory.getService and cast
    /// with as, so a field is null when the returned object is not of the requested interface.
    /// </summary>
    private IOperationService _IOperationService = ServiceFactory.getService() as IOperationService;
    private IAccount accountService = ServiceFactory.getService() as IAccount;
    private IMarketingOrganService marketService = ServiceFactory.getService() as IMarketingOrganService;
    private IUserDefineArticleService userDefine = ServiceFactory.getService() as IUserDefineArticleService;
    private IEnumService ienum = ServiceFactory.getService() as IEnumService;
    private IOperationLogService oprtLog = ServiceFactory.getService() as IOperationLogService;
    private IHoldFunctionAuthService iholdFunAuth = ServiceFactory.getService() as IHoldFunctionAuthService;
    private IFunctionEnable ifun = ServiceFactory.getService() as IFunctionEnable;
    private IAccountOptionService iaccountoption = ServiceFactory.getService() as IAccountOptionService;
    private ISMRetailService _iSMRetailService = ServiceFactory.getService() as ISMRetailService;
    private ILog log = LogManager.GetLogger("UserCard.aspx");
    protected VoucherHelper voucherHelper;
    protected bool userIsStop;
    protected bool isOpenBCRetail;
    protected string userid = string.Empty;
    protected string action = string.Empty;
    protected string userMobile = string.Empty;
    protected string userGroupId = string.Empty;
    protected string cloudUserId = string.Empty;
    protected string isTcAppManager = "0";
    /// <summary>
    /// udto is the user being edited or added. LoadDTO replaces it with the stored user, and
    /// ConvertFromVoucher returns this same instance after overlaying the submitted fields, so all
    /// steps within one request read and change one object.
    /// </summary>
    private UserDTO udto = new UserDTO();
    /// <summary>
    /// group is first set by InitParameters from the request or the user's group row, and
    /// LoadUserGroup overwrites it with the stored group; during SaveCard it therefore holds the
    /// group from before the save.
    /// </summary>
    private UserDTO group = new UserDTO();
    private MarketingOrganDTO marketDto = new MarketingOrganDTO();
    /// <summary>
    /// dlGroupId is the fallback group when none is given or found and is always allowed by the
    /// group drop-down filter; masterGroupId is the group whose membership SaveCard guards so that
    /// an active manager remains.
    /// </summary>
    private string dlGroupId = "11"; //独立用户组id
    private string masterGroupId = "5"; // 主管组的ID

    private IFunctionAuthService functionAuth = ServiceFactory.getService() as IFunctionAuthService;
    protected string IsGroup = string.Empty;
    /// <summary>
    /// Starts as true and is only replaced by InitEnableMarket, so the code that reads it calls
    /// InitEnableMarket first, directly or through ConvertFromVoucher.
    /// </summary>
    private bool isEnabledMarketingOrgan = true;
    /// <summary>
    /// Filled at the end of Page_Load from udto.Password; it stays empty when the user to modify is
    /// not found, because Page_Load returns before that line.
    /// </summary>
    protected string pwd = string.Empty;//记录原操作员密码
    /// <summary>
    /// Group id of the requested UserID from GetGroupByUserId; the value "16" disables SaveNew,
    /// limits which labels stay editable and changes the group drop-down filter.
    /// </summary>
    private string PartGroupId = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The order matters: the organ switch and PartGroupId must be known before InitVoucher
        // shapes the labels, InitParameters sets group before it is tested below, and InitVoucher
        // creates voucherHelper, which BindData and the add path need.
        InitEnableMarket();
        action = HttpGetter.GetString("Action").ToLower();
        userid = HttpGetter.GetString("UserID");
        IsGroup = HttpGetter.GetString("IsGroup");
        PartGroupId = GetGroupByUserId(userid);
        InitForm();
        InitParameters(IsGroup, userid);
        InitVoucher();
        InitToolbar();
        IGroupService groupSvr = ServiceFactory.getService() as IGroupService;
        List<string> ccConcernGroupNames = new List<string>();
        List<string> ccConcernGroupIds = new List<string>();
        groupSvr.GetCCConcernGroupList(out ccConcernGroupNames, out ccConcernGroupIds);
        // isOpenBCRetail is only queried when the group's Name equals the literal tested here, the
        // group is a retail group, or the CC concern name list contains the group's Code;
        // otherwise it stays false.
        if (this.group.Name == "账套主管组" || this.group.IsRetail
                || ccConcernGroupNames.Contains(this.group.Code))
        {
            this.isOpenBCRetail = this._iSMRetailService.IsOpenCCApp(string.Empty);
        }

        // Action was lower-cased when read, so "Modify" also lands here; any value other than
        // modify or add skips both branches and leaves udto as the new UserDTO created with the
        // page.
        if (action == "modify")
        {
            LoadDTO(userid);
            // A user that cannot be loaded gets a client alert whose OK handler closes the parent
            // modal; returning here skips BindData, the session entry and pwd.
            if (udto == null || udto.ID == null)
            {
                string script = @"
            <script>
             void function(){
                Talert('该用户不存在或已经被删除', 5);
                 clickok = function () {
                   //window.parent.frameElement.modalDialog.modal('hide');
                    window.parent.closeModal2(false);
                }
            }();
            </script>
            ";
                this.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "close", script);
                return;
            }
            BindData(udto);
            LabelControlInfo lcinfo = voucherHelper.Voucher.FindLabelControl("Mobile");
            // The mobile label is locked and the info div shown only when the login has a cloud
            // user id and the open cloud app state is 1; in every other case the label is made
            // editable and the div hidden.
            if (IsCloudAccountLogin() && IsOpenCloudAppState())
            {
                divInfo.Visible = true;
                if (lcinfo != null)
                {
                    lcinfo.EditReadOnly = true;
                    lcinfo.Enable = false;
                }
            }
            else
            {
                if (lcinfo != null)
                {
                    lcinfo.EditReadOnly = false;
                    lcinfo.Enable = true;
                }
                divInfo.Visible = false;
            }
            // ConvertFromVoucher reads this session entry to supply a missing dto.ID, so Ajax
            // calls made after this page load act on this user.
            TPContext.Current.Session["UpdatedUserDto"] = udto;

        }
        else if (action == "add")
        {
            // With the organ switch on, a UserID on an add request copies that existing user's
            // organ to the new user; without a UserID the organ returned by FindById(1) is shown.
            if (this.isEnabledMarketingOrgan)
            {
                IUserService userService = ServiceFactory.getService() as IUserService;
                if (!string.IsNullOrEmpty(userid))
                {
                    UserDTO userDto = userService.FindById(userid) as UserDTO;
                    if (userDto != null && userDto.IdMarketingOrgan != null)
                    {//根据所登录用户的 机构 id  查询marketDto.IdMarketingOrgan;作为复制保存时的机构
                        marketDto = marketService.FindById(userDto.IdMarketingOrgan);
                        udto.SetFieldValue("IdMarketingOrgan", marketDto);
                    }
                }
                else
                {//由总账页面点击添加业务（或者客户、供应商）员时查询出业务范围是集团的 机构  作为信息显示
                    marketDto = marketService.FindById(1);
                    udto.SetFieldValue("IdMarketingOrgan", marketDto);
                }
            }
           
            udto.SetFieldValue("GroupDTOs", group);
            // 添加总部管理员时所在的机构默认为总部职能部门
            if (udto.IsHeadQuarters )
            {
                // The first organ flagged IsHeaderQuaters = 1 replaces marketDto; if the list is
                // empty, marketDto keeps the organ chosen above and is assigned again.
                IList ilstMarket = marketService.FindList("*", "MarketingOrganDTO.IsHeaderQuaters = 1");
                if (ilstMarket.Count > 0)
                {
                    marketDto = ilstMarket[0] as MarketingOrganDTO;
                }
                udto.SetFieldValue("IdMarketingOrgan", marketDto);
            }

            if (isPublicCloud() || isDedicatedCloud() || isDedicatedCloudHost())
            {
                // 在公有云环境修改时：IsDst=1 隐藏 IsWeb 和 IsMobile, IsDst=0且IsWeb=0且IsMobile=0隐藏IsDst
                hidGroupIsWebIsMobile.Value = string.Format(@"{0},{1},{2}", group.IsWeb, group.IsMobile, group.IsDst);
            }
            // Under the open cloud app state a new user defaults to the UserType enum item with
            // code 02.
            if (IsOpenCloudAppState())
            {
                EnumItem curEnumItem = ienum.GetEnumItembyCode("UserType", "02");
                udto.SetFieldValue("UserType", curEnumItem);
            }
            voucherHelper.SetDTO(udto);
            TPContext.Current.Session["UpdatedUserDto"] = udto;
        }
        pwd = udto.Password;
    }

    /// <summary>
    /// 通过用户的UserId获取所属用户组的ID
    /// </summary>
    /// <param name="userId">用户的UserId</param>
    /// <returns></returns>
    private string GetGroupByUserId(string userId)
    {
        // Only a numeric id that has at least one group row yields a GroupId, taken from the first
        // row. Blank input returns empty quietly; a non-numeric id such as "abc", or a numeric id
        // without rows, logs a warning with the current stack trace and also returns empty.
        if (string.IsNullOrWhiteSpace(userId))
        {
            return string.Empty;
        }
        int id = 0;
        if (int.TryParse(userId, out id))
        {
            DataTable dt = us.FindUserGroup(userId).DataTable;
            if (dt.Rows.Count > 0)
            {
                return Convert.ToString(dt.Rows[0]["GroupId"]);
            }
        }
        // The warning is wrapped so that a failure while building or writing it never changes the
        // empty result.
        try
        {
            ILog log = LogManager.GetLogger("获取用户的用户组ID接口");
            StackTrace trace = new StackTrace(true);
            log.Warn(string.Format("GetGroupByUserId方法调用，参数userId：{0},当前堆栈：{1}", userId, trace.ToString()));
        }
        catch
        {
        }
        return string.Empty;
    }
    /// <summary>
    /// 初始化营销机构开关
    /// </summary>
    private void InitEnableMarket()
    {
        this.isEnabledMarketingOrgan = functionAuth.IsSetupMarketOrgan();
    }

    protected bool isPublicCloud()
    {
        // isPublicCloud, isDedicatedCloud and isDedicatedCloudHost are tested together across the
        // page; any one of them true is the cloud case, which locks the user type, shows IsWeb and
        // IsMobile and changes the IsDst rule.
        bool ispubliccloud = false;
        ISystemRunTime isrt = ServiceFactory.getService() as ISystemRunTime;
        DeploymentType dt = isrt.GetDeploymentType();
        if (dt == DeploymentType.PublicCloud)
        {
            ispubliccloud = true;
        }
        return ispubliccloud;
    }

    protected bool isDedicatedCloud()
    {
        return (ServerConstants.GetProductlineType() == ProductLine.DedicatedCloud);
    }

    protected bool isDedicatedCloudHost()
    {
        return ServerConstants.GetProductlineType() == ProductLine.DedicatedCloudHost;
    }

    protected void InitForm()
    {
        this.Page.Title = ResourceHelper.GetResourceValue("Privilege", "UserManager");
        // An expiry of -1, an absolute expiry in the past and no-cache make the browser fetch the
        // card anew on each opening instead of reusing a cached copy with old user data.
        Response.Expires = -1;
        Response.ExpiresAbsolute = DateTime.Now.AddSeconds(-1);
        Response.CacheControl = "no-cache";
        // Registering the page type lets AjaxPro emit the client proxy for the [AjaxMethod]
        // members below.
        AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(typeof(SM_Privilege_UserCard));

    }

    /// <summary>
    /// 初始化参数，如果用户组参数为我存在，则默认为独立用户
    /// </summary>
    private void InitParameters(string IsGroup, string userid)
    {
        // The parameters shadow the IsGroup and userid fields, so the group id worked out here
        // changes only the local copy and the IsGroup field keeps the request value. Without
        // IsGroup the user's first group row is used; with neither, dlGroupId.
        if (string.IsNullOrEmpty(IsGroup) && userid != "")
        {
            DataTable dt = us.FindUserGroup(userid).DataTable;
            if (dt.Rows.Count > 0)
            {
                IsGroup = Convert.ToString(dt.Rows[0]["GroupId"]);
            }
        }
        if (string.IsNullOrEmpty(IsGroup))
        {
            IsGroup = dlGroupId;
        }

        this.group = gs.FindById(IsGroup) as UserDTO;
        // When no group comes back, an in-memory group with ID dlGroupId, Code "000" and the
        // independent user name is built, so later reads of group.Name and group.ID still find
        // values.
        if (this.group == null)
        {
            this.group = new UserDTO();
            this.group.ID = dlGroupId;
            this.group.Code = "000";
            this.group.Name = "--独立用户--";
        }
    }

    protected Control DivVoucher { get { return this.card; } }

    protected void InitToolbar()
    {
        string menuitem = "SYS0501";

        // Buttons come from the operation service for menu item SYS0501; each becomes a visible
        // item with an event, enabled except SaveNew for group 16. With no buttons the Create
        // script is still registered.
        List<ToolButtonInfo> listButtons = _IOperationService.GetButtons(menuitem, 1, false) as List<ToolButtonInfo>;
        CustomItemUiFunction uifuncs = new CustomItemUiFunction();
        if (listButtons != null && listButtons.Count > 0)
        {
            ToolbarItemInfo nodeItem;
            foreach (ToolButtonInfo btninfo in listButtons)
            {
                nodeItem = new ToolbarItemInfo();
                //用户组16的用户禁用【保存新增】按钮
                if (string.Compare(btninfo.Name, "SaveNew", true) == 0 && string.Compare(PartGroupId, "16", true) == 0)
                {
                    nodeItem.Enable = false;
                }
                else
                {
                    nodeItem.Enable = true;
                }
                nodeItem.HasEvent = true;
                nodeItem.Id = btninfo.Name;
                nodeItem.Text = btninfo.Title;
                nodeItem.Visible = true;
                uifuncs.AddItem(nodeItem);
            }
        }
        string itemsScript = uifuncs.GetScript();
        {
            // The item script is placed into the Create call, which names the toolbarContainer
            // element and the client handler OnToolerClickedHander; the key "__toolbar" registers
            // it once per page.
            string toolbarScript = @"$T.Bap.UI.Toolbar.Create('toolbarContainer','OnToolerClickedHander',{0});";
            toolbarScript = string.Format(toolbarScript, itemsScript);
            this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "__toolbar", toolbarScript, true);
        }
    }

    /// <summary>
    /// 在访销售经理组员，只允许用户名和用户名停用处于可编辑状态
    /// </summary>
    private void SetLabelControlInfoReadOnly(LabelControlInfo lcinfo)
    {
        // Only group 16 is affected: Code and IsStoped, matched case-insensitively, stay enabled
        // and editable on add, while every other label is disabled and read-only on add. Labels
        // for other groups keep their configured state.
        if (string.Compare(PartGroupId, "16", true) == 0)
        {
            List<string> lcinfos = new List<string>() { "code", "isstoped" };
            if (lcinfos.Contains(lcinfo.FieldName.ToLower()))
            {
                lcinfo.Enable = true;
                lcinfo.AddReadOnly = false;
            }
            else
            {
                lcinfo.Enable = false;
                lcinfo.AddReadOnly = true;
            }
        }
    }
    private void InitVoucher()
    {
        // Every label and web control of the "User" voucher is adjusted here, and LoadVoucher runs
        // last so that it sees all of these settings.
        voucherHelper = new VoucherHelper(DivVoucher, "User");
        VoucherInfo vinfo = voucherHelper.Voucher;
        IList<LabelControlInfo> labels = vinfo.LabelControls;
        bool isPublicCloud = this.isPublicCloud();
        bool isDedicatedCloud = this.isDedicatedCloud();
        bool isdedicatedCloudHost = this.isDedicatedCloudHost();
        foreach (LabelControlInfo lc in labels)
        {
            // 在访销售经理组员，只允许用户名和用户名停用处于可编辑状态---------部分字段不能修改
            SetLabelControlInfoReadOnly(lc);

            // Matching is by substring of the lower-cased field name, so Password and Password2
            // both get the hint; a MaxLength of 20 gives 可录入20个字符.
            if (lc.FieldName.ToLower().IndexOf("password") != -1)
            {
                lc.SetFieldValue("FormatTitle", "可录入" + lc.MaxLength + "个字符");
            }
            // Any field whose name contains code, such as Code or IdCode, calls the client
            // CodeChanged handler on reference click and on change.
            if (lc.FieldName.ToLower().IndexOf("code") != -1)
            {
                lc.SetFieldValue("OnRefClicked", "CodeChanged");
                lc.SetFieldValue("OnRefChanged", "CodeChanged");
            }
            if (lc.FieldName.ToLower().IndexOf("usertype") != -1)
            {
                lc.SetFieldValue("OnRefChanged", "onUserTypeChange");
                // In the cloud case the user type is locked on add and edit; BindData reopens it
                // for users whose type item is missing or not code 02.
                if (isPublicCloud || isDedicatedCloud || isdedicatedCloudHost)
                {
                    lc.Enable = false;
                    lc.AddReadOnly = true;
                    lc.EditReadOnly = true;
                }

            }

            // Outside the cloud IsWeb and IsMobile are hidden, and ConvertFromVoucher reads them
            // only in the cloud case as well.
            if (!isPublicCloud && !isDedicatedCloud && !isdedicatedCloudHost)
            {
                // 是否可用web、是否可用移动应用
                if (lc.Name.Equals("IsWeb", StringComparison.CurrentCultureIgnoreCase) ||
                    lc.Name.Equals("IsMobile", StringComparison.CurrentCultureIgnoreCase))
                {
                    lc.Visible = false;
                }
            }
            // 是否可用达账通不管是哪个环境，都需要控制
            if (lc.Name.Equals("IsDst", StringComparison.CurrentCultureIgnoreCase))
            {
                // In the cloud IsDst stays visible when either the DSTTWO or the DSTNEWOpen
                // account option is "1"; elsewhere only DSTNEWOpen counts.
                if (isPublicCloud || isDedicatedCloud || isdedicatedCloudHost)
                {
                    AccInformationDTO dstTwoOpenDTO = iaccountoption.GetAccountInfo("DSTTWO");
                    AccInformationDTO dstNewOpenDTO = iaccountoption.GetAccountInfo("DSTNEWOpen");
                    if (dstTwoOpenDTO.Value != "1" && dstNewOpenDTO.Value != "1")
                    {
                        lc.Visible = false;
                    }
                }
                else
                {
                    AccInformationDTO dstNewOpenDTO = iaccountoption.GetAccountInfo("DSTNEWOpen");
                    if (dstNewOpenDTO.Value != "1")
                    {
                        lc.Visible = false;
                    }
                }
            }
            //标准版SE不显示看板
            if (ServerConstants.GetEditionType() == SpecialEditionType.StandardEdition_SE && lc.Name.Equals("IsBoard", StringComparison.CurrentCultureIgnoreCase))
            {
                lc.Visible = false;
            }
        }

        IList<WebControlInfo> webControls = vinfo.WebControls;
        foreach (WebControlInfo wcinfo in webControls)
        {
            // Outside the cloud the prompt text of TabHead1_PromptInfo is cleared entirely.
            if (!isPublicCloud && !isDedicatedCloud && !isdedicatedCloudHost &&
                wcinfo.Name.Equals("TabHead1_PromptInfo", StringComparison.CurrentCultureIgnoreCase))
            {
                //  清除微信等达云专属版标识的字符
                wcinfo.Text = string.Empty;
            }

            if (isPublicCloud || isDedicatedCloud || isdedicatedCloudHost)
            {
                if (wcinfo.Name.Equals("TabHead1_PromptInfo", StringComparison.CurrentCultureIgnoreCase))
                {
                    AccInformationDTO dstTwoOpenDTO = iaccountoption.GetAccountInfo("DSTTWO");
                    AccInformationDTO dstNewOpenDTO = iaccountoption.GetAccountInfo("DSTNEWOpen");
                    // Without either DST option, the part from the first "3" up to the first "4"
                    // is cut and later numbers move down. For "A3B4C5D": keep "A", take "4C5D",
                    // replace 4 with 3 and 5 with 4, giving "A3C4D". The cut relies on a "3"
                    // appearing before the first "4".
                    if (dstTwoOpenDTO.Value != "1" && dstNewOpenDTO.Value != "1" && wcinfo.Text.IndexOf("4") >= 0)
                    {
                        //  不能用达账，才修改，其他情况都是电子联单有自己的提示信息
                        wcinfo.Text = wcinfo.Text.Substring(0, wcinfo.Text.IndexOf("3")) +
                            wcinfo.Text.Substring(wcinfo.Text.IndexOf("4")).Replace("4", "3").Replace("5", "4");

                    }

                }
            }
        }
        // The Code label skips its check, and the GroupDTOs and IdMarketingOrgan references cannot
        // be column-configured, edited or added to from the card.
        LabelControlInfo lcinfo = voucherHelper.Voucher.FindLabelControl("Code");
        if (lcinfo != null)
            lcinfo.SetFieldValue("OpenCheck", false);

        LabelControlInfo lcinfo2 = voucherHelper.Voucher.FindLabelControl("GroupDTOs");
        if (lcinfo2 != null)
        {
            lcinfo2.SetFieldValue("AllowColumnSet", false);
            lcinfo2.SetFieldValue("AllowEditColumn", false);
            lcinfo2.SetFieldValue("AllowAdd", false);

            // In SQL "and" binds before "or", so for group 16 the filter is (ActorType=1 and
            // IsSystem=0) or id='11'; for other groups group 16 is excluded. The independent group
            // dlGroupId is allowed either way.
            if (string.Compare(PartGroupId, "16", true) == 0)
            {
                lcinfo2.DropDownWhere = " ActorType=1 and IsSystem=0 or (id='" + dlGroupId + "')";
            }
            else
            {
                lcinfo2.DropDownWhere = " (IsSystem=0 and ActorType=1 and id!='16') or (id='" + dlGroupId + "')";
            }
        }
        LabelControlInfo mName = voucherHelper.Voucher.FindLabelControl("IdMarketingOrgan");
        if (mName != null)
        {
            mName.SetFieldValue("AllowColumnSet", false);
            mName.SetFieldValue("AllowEditColumn", false);
            mName.SetFieldValue("AllowAdd", false);
            // The organ reference is shown only when the switch is on and offers only organs with
            // disabled=0.
            mName.Visible = this.isEnabledMarketingOrgan;
            mName.DropDownWhere = "MarketingOrganDTO.disabled=0";
        }
        LabelControlInfo nameLb = voucherHelper.Voucher.FindLabelControl("Name");
        if (nameLb != null)
        {
            // 操作员和登录名都能为空
            nameLb.AllowNone = true;
        }

        {
            //隐藏录入密码和重复录入密码

            if (IsOpenCloudAppState())
            {
                LabelControlInfo lcPassword = voucherHelper.Voucher.FindLabelControl("Password");
                if (lcPassword != null)
                {
                    lcPassword.Visible = false;
                }

                LabelControlInfo lcPassword2 = voucherHelper.Voucher.FindLabelControl("Password2");
                if (lcPassword2 != null)
                {
                    lcPassword2.Visible = false;
                }
            }
        }
        if (IsOpenCloudAppState())
        {
            this.IsSetupAccount();
        }
        LabelControlInfo lcmobile = voucherHelper.Voucher.FindLabelControl("Mobile");
        if (lcmobile != null)
        {
            // The mobile label gets a fixed title and an empty Format; the email label is hidden
            // in all cases.
            lcmobile.Title = "手机号：";
            if (IsOpenCloudAppState())
            {
                lcmobile.AllowNone = false;
            }
            lcmobile.Format = "";
        }
        LabelControlInfo lcEMail = voucherHelper.Voucher.FindLabelControl("email");
        if (lcEMail != null)
        {
            lcEMail.Visible = false;
        }
        LabelControlInfo lcUserType = voucherHelper.Voucher.FindLabelControl("UserType");
        if (lcUserType != null)
        {
            // The user type reference loads its data automatically but cannot be edited directly.
            lcUserType.SetFieldValue("AutoLoadData", true);
            lcUserType.SetFieldValue("AllowEdit", false);
        }
        this.voucherHelper.LoadVoucher();
    }
    #region Public Function
    [AjaxPro.AjaxMethod]
    public bool IsCloudAccountLogin()
    {
        // IsCloudAccountLogin and IsOpenCloudAppState both read the current login's UserInfo and
        // return false when it is missing.
        UserInfo userInfo = TPContext.Current.User as UserInfo;
        if (userInfo != null && !String.IsNullOrEmpty(userInfo.CloudUserId))
        {
            return true;
        }
        return false;
    }
    [AjaxPro.AjaxMethod]
    public bool IsOpenCloudAppState()
    {
        UserInfo userInfo = TPContext.Current.User as UserInfo;
        if (userInfo != null && userInfo.OpenCloudAppState == 1)
        {
            return true;
        }
        return false;
    }
    private bool IsSetupAccount()
    {
        IAccountOptionService accountOptionService = ServiceFactory.getService() as IAccountOptionService;
        // True when the PreupgradeVersionNo account option has any non-empty value.
        AccInformationDTO informa = accountOptionService.GetAccountInfo("", "PreupgradeVersionNo");
        if (informa != null && !string.IsNullOrEmpty(informa.Value))
        {
            return true;
        }
        return false;
    }

    private bool IsNetJoin()
    {
        INetJoinIPReporter ipReporter = ServiceFactory.getService() as INetJoinIPReporter;
        return ipReporter.CheckNetWork();
    }

    private void LoadDTO(string uid)
    {
        // With the SyncCIA flag on and neither mobile nor email, the operator name is put into
        // Mobile. The group is reloaded next, and unless CheckJoinedCloudOrg returns 1 or -1 the
        // user type becomes the id of UserType item 01; a result of 0, for example, resets it.
        string isHuaweiSys = this.IsHuaweiSys();
        udto = us.FindById(uid);
        //华为购销存，手机号和邮箱都为空时，将其置为操作员名称
        if (isHuaweiSys == "1" && string.IsNullOrWhiteSpace(udto.Mobile)
            && string.IsNullOrWhiteSpace(udto.Email))
        {
            udto.Mobile = udto.Name;
        }
        LoadUserGroup(uid);
        ICloudService cservice = ServiceFactory.getService() as ICloudService;
        int checkcode = cservice.CheckJoinedCloudOrg(udto);
        if (checkcode != 1 && checkcode != -1)
        {
            EnumItem curEnumItem = ienum.GetEnumItembyCode("UserType", "01");
            udto.IdUserType = Convert.ToInt32(curEnumItem.Id);
        }
    }

    private void LoadUserGroup(string uid)
    {
        // The first group row wins; with no row the user is put in the independent group
        // dlGroupId.
        DataTable dt = us.FindUserGroup(uid).DataTable;
        string groupid = string.Empty;
        if (dt.Rows.Count > 0)
        {
            groupid = Convert.ToString(dt.Rows[0]["GroupId"]);
            group = gs.FindById(groupid);

        }
        else
        {
            group = gs.FindById(dlGroupId);
        }
    }
    private void BindData(DTO dto)
    {
        // Page_Load passes udto itself, so writes through dto and through udto reach one object.
        // Code, Name and ID are copied from their field values into the properties, a null name
        // becoming empty; the group, organ and user type are attached before SetDTO so the voucher
        // shows them.
        if (dto != null)
        {
            dto.Code = dto.GetFieldValue("Code").ToString();
            object nm = dto.GetFieldValue("name");
            if (nm != null && nm.ToString() != string.Empty)
            {
                dto.Name = nm.ToString();
            }
            else
            {
                dto.Name = string.Empty;
            }
            dto.ID = dto.GetFieldValue("id");
            udto.SetFieldValue("GroupDTOs", group);
            object objMarket = dto.GetFieldValue("IdMarketingOrgan");
            if (objMarket != null && objMarket.ToString() != string.Empty)
            {
                marketDto = marketService.FindById(objMarket.ToString());
                udto.SetFieldValue("IdMarketingOrgan", marketDto);
            }
            // 当手机号为空时，用邮箱给手机号赋值
            if (String.IsNullOrEmpty(udto.Mobile))
            {
                udto.Mobile = udto.Email;
            }
            // 获取用户类型
            EnumItem curEnumItem = null;
            if (udto.IdUserType > 0)
            {
                curEnumItem = ienum.getEnumItem(udto.IdUserType.ToString());
                udto.SetFieldValue("UserType", curEnumItem);
            }
            voucherHelper.SetDTO(dto);
            //公共云 和专属云的情况 如果不是管理员，放开用户类型的编辑
            if ((this.isPublicCloud() || this.isDedicatedCloud() || isDedicatedCloudHost()))
            {
                if (curEnumItem == null || curEnumItem.Code != "02")
                {
                    LabelControlInfo lcinfo = voucherHelper.Voucher.FindLabelControl("UserType");
                    if (lcinfo != null)
                    {
                        lcinfo.Enable = true;
                        lcinfo.AddReadOnly = false;
                        lcinfo.EditReadOnly = false;
                    }
                }
            }
            // These protected fields are copied after binding; isTcAppManager becomes "1" or "0"
            // only for group 5 users whose type item has code 02, and otherwise keeps its "0"
            // default.
            userMobile = udto.Mobile;
            userGroupId = Convert.ToString(group.ID);
            userIsStop = udto.IsStoped;
            cloudUserId = udto.CloudUserId;
            if ("5".Equals(userGroupId) && curEnumItem != null
                && curEnumItem.Code == "02")
            {
                ICloudService cservice = ServiceFactory.getService() as ICloudService;
                isTcAppManager = cservice.IsInAppManagers(udto.CloudUserId, (TPContext.Current.User as UserInfo).OrgId) ? "1" : "0";
            }
        }
    }

    /// <summary>
    /// 根据iphone的数据同步的需求增加的操作员引用档案的检查
    /// </summary>
    /// <param name="userName"></param>
    /// <returns></returns>
    private bool CheckReUserExist(string userName)
    {
        // True when the name lookup returns at least one row.
        bool isDuplicate = false;
        Ufida.T.EAP.Data.UFTable reUsertab = new Ufida.T.EAP.Data.UFTable();
        reUsertab = us.GetUserByName(userName);
        if (reUsertab.Count > 0)
        {//检查在登录名字上没有重复
            isDuplicate = true;
        }
        return isDuplicate;
    }

    /// <summary>
    /// 检查移动电话和电子邮箱是否有重复
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    private bool CheckReUserExist(UserDTO dto)
    {
        UFTable ufTable = new UFTable();
        // The lookup runs only when Mobile or Email is non-empty, and in both cases queries by
        // dto.Name; rows with dto's own id are skipped, so the user's own record never counts, and
        // empty mobile and email give false.
        if (!String.IsNullOrEmpty(dto.Mobile))
        {
            ufTable = us.GetUserByName(dto.Name);
        }
        else if (!String.IsNullOrEmpty(dto.Email))
        {
            ufTable = us.GetUserByName(dto.Name);
        }
        if (ufTable.Count > 0)
        {
            int count = 0;
            foreach (DataRow row in ufTable.DataTable.Rows)
            {
                if (!row["id"].ToString().Equals(dto.ID.ToString()))
                {
                    count++;
                }
            }

            if (count > 0)
            {//检查在登录名字上没有重复
                return true;
            }
            else
            {
                return false;
            }

        }
        return false;
    }

    [AjaxMethod]
    public string StopedBeforeChecked(string userId)
    {
        // Returns the Error005 text while the user still has unhandled workflow tasks, otherwise
        // an empty string.
        IWFAuditService auditService = (IWFAuditService)ServiceFactory.getService();
        bool ifHasTasks = auditService.CheckHasUnHandledWFTasksByUserID(userId);
        if (ifHasTasks)
        {
            return Resources.Privilege.Error005;
        }
        return "";

    }

    [AjaxMethod]
    public string CheckUserRef(DTO dto)
    {
        // Only modify is checked. After the conversion, "" is returned when no organ was submitted
        // or the stored organ equals the submitted one ignoring case; a changed organ returns "1"
        // when us.CheckUserRefed reports the user as referenced.
        this.action = dto.GetFieldValue("action").ToString();
        if (this.action.ToLower() == "modify")
        {
            this.ConvertFromVoucher(dto);
            if (dto.GetFieldValue("IdIdMarketingOrgan") == null)
            {
                return "";
            }
            UserDTO temp = us.FindById(dto.ID.ToString());
            if (temp != null &&
                temp.IdMarketingOrgan.ToString().Equals(dto.GetFieldValue("IdIdMarketingOrgan").ToString(), StringComparison.CurrentCultureIgnoreCase))
                return "";
            string[] ss = null;
            if (us.CheckUserRefed(dto.ID.ToString(), ss))
            {
                return "1";
            }
        }
        return "";
    }

    [AjaxMethod]
    public string ValidBeforeUpdateUser(DTO dto)
    {
        IWFAuditService service = (IWFAuditService)ServiceFactory.getService();
        UserDTO newUserDto = ConvertFromVoucher(dto);
        UserDTO oldUserDto = us.FindById(dto.ID.ToString());
        string msg = string.Empty;
        // A missing IdPerson is resolved by exact person name, doubling single quotes so the name
        // stays inside the filter literal; the first match is taken.
        if (newUserDto.IdPerson == null || (newUserDto.IdPerson != null && string.IsNullOrEmpty(newUserDto.IdPerson.ToString())))
        {
            IPersonService iPersonService = ServiceFactory.getService() as IPersonService;
            IList list = iPersonService.FindList("name='" + (newUserDto.PersonName ?? string.Empty).Replace("'", "''") + "'");
            PersonDTO personDto = null;
            if (list != null && list.Count > 0)
            {
                personDto = list[0] as PersonDTO;
            }
            if (personDto != null)
            {
                newUserDto.IdPerson = personDto.ID;
            }
        }
        // object.Equals treats two nulls as equal, so the workflow update runs only when the
        // linked person really changes. Any text it returns is wrapped into a confirmation
        // question.
        if (!object.Equals(newUserDto.IdPerson, oldUserDto.IdPerson))
        {
            msg = service.UpdateUser(Convert.ToString(newUserDto.ID), newUserDto.IdPerson);
        }
        if (!string.IsNullOrWhiteSpace(msg))
        {
            msg = string.Format("变更操作员对应员工后，将出现{0}无人审核问题，请确认是否继续", msg);
            return msg;
        }
        return msg;
    }

    [AjaxMethod]
    public bool CheckCloudUser(string newMobile)
    {
        bool isExists = false;
        ICloudService cservice = ServiceFactory.getService() as ICloudService;
        string curCloudUserId = string.Empty;
        CloudUserDTO cloudUserDto = null;
        try
        {
            isExists = cservice.HasCloudUser(newMobile, ref cloudUserDto, false);

        }
        catch (Exception ex)
        {
            throw ex;

        }
        return isExists;

    }

    [AjaxMethod]
    public int GetAccCountByMobile(string mobile)
    {
        // Returns 0 without a lookup when the open cloud app state is 0 or there is no OrgId;
        // otherwise the stored count for the mobile plus one, so two matching accounts give 3 and
        // an empty mobile gives 1.
        int accCount = 0;
        UserInfo userInfo = TPContext.Current.User as UserInfo;
        if (userInfo.OpenCloudAppState == 0 || string.IsNullOrEmpty(userInfo.OrgId))
        {
            return accCount;
        }
        if (!String.IsNullOrEmpty(mobile))
        {
            //登录账户检查不应该去查询云端的账户是否重复
            IUserService uService = ServiceFactory.getService() as IUserService;
            accCount = uService.GetAccCountByUserMobile(mobile);
        }
        return accCount+1;
    }

    [AjaxMethod]
    public string UnbindSpace(string uid)
    {
        ILogin loginService = ServiceFactory.getService() as ILogin;
        // Reports the result of removing the SSO association as "1" or "0".
        return loginService.SSORemoveAssociateForEsn(uid) ? "1" : "0";
    }

    [AjaxMethod]
    public string CheckUserGroup(DTO dto)
    {
        // The field defaults to true, so the switch is read again before deciding whether to check
        // anything.
        InitEnableMarket();
        //如果机构开关没开，不用检查
        if (!this.isEnabledMarketingOrgan)
        {
            return "";
        }
        this.action = dto.GetFieldValue("action").ToString();
        UserDTO temp = ConvertFromVoucher(dto);
        if (this.action.ToLower() == "modify")
        {
            if (temp.Idgroup == null)
            {
                return "";
            }
            UserDTO userTemp = us.FindById(temp.ID.ToString());
            if (userTemp == null || userTemp.ID == null)
            {
                return "";
            }

            List<UserDTO> list = us.FindGroupObjects(userTemp.ID.ToString());
            if (list.Count == 0)//如果无角色可以更改
            {
                return "";
            }
        }
        return "";
    }

    /// <summary>
    /// 如果系统总部管理员用户组下只有1个用户，则该用户关联机构必须属于总部管理部门
    /// 如果要解除该用户与机构的关联，则需要删除关联的其他组下的用户，
    /// 如果删除不了，则提示不能修改该用户的总部节点
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    [AjaxMethod]
    public string CheckHeadQuarters(DTO dto)
    {
        this.action = dto.GetFieldValue("action").ToString();
        UserDTO temp = ConvertFromVoucher(dto);
        // An organ is required when the switch is on. On modify, a user whose stored organ is a
        // headquarters organ cannot move to a non-headquarters organ (Error000); the flags are
        // compared through their bool text "True" and "False".
        if (temp.EnabledMarketingOrganId && dto.GetFieldValue("IdMarketingOrgan") == null)
        {
            return "机构不能为空！";
        }
        if (this.action.ToLower() == "modify")
        {
            if (temp.IdMarketingOrgan == null)
                return "";

            UserDTO existsUserDto = us.FindById(temp.ID.ToString());
            if (existsUserDto.IdMarketingOrgan == null)
                return "";
            DTO existsDTO = userDefine.GetInstanceById("MarketingOrganDTO", existsUserDto.IdMarketingOrgan);
            if (existsDTO != null && existsDTO.GetFieldValue("IsHeaderQuaters").ToString() == "True")
            {//总部职能部门
                DTO newDTO = userDefine.GetInstanceById("MarketingOrganDTO", temp.IdMarketingOrgan);
                if (newDTO != null && newDTO.GetFieldValue("IsHeaderQuaters").ToString() == "False")
                {
                    return Resources.Privilege.Error000;
                }
            }
        }
        return "";
    }

    public bool IsEmail(string sEmail)
    {
        return Regex.IsMatch(sEmail, @"^([/w-/.]+)@((/[[0-9]{1,3}/.[0-9] {1,3}/.[0-9]{1,3}/.)|(([/w-]+/.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(/)?]$");
    }

    [AjaxMethod]
    public string IsOpenAppUser(DTO dto)
    {
        ISMRetailService iSMRetailService = ServiceFactory.getService() as ISMRetailService;
        // Returns "1" only when the CC app is open and its open user's userName equals the
        // submitted Name or Mobile.
        if (iSMRetailService.IsOpenCCApp(string.Empty))
        {
            string name = string.Empty;
            string mobile = string.Empty;
            if (dto.GetFieldValue("Name") != null)
            {
                name = dto.GetFieldValue("Name").ToString();
            }

            if (dto.GetFieldValue("Mobile") != null)
            {
                mobile = dto.GetFieldValue("Mobile").ToString();
            }

            OpenAppUser openUser = iSMRetailService.GetOpenUser();
            if (openUser.userName == name || openUser.userName == mobile)
            {
                return "1";
            }
        }
        return "0";
    }

    [AjaxMethod]
    public string GetOpenApps()
    {
        ISMRetailService iSMRetailService = ServiceFactory.getService() as ISMRetailService;
        return iSMRetailService.GetOpenApps(string.Empty);
    }

    [AjaxMethod]
    public bool IsOpenCCApps()
    {
        ISMRetailService iSMRetailService = ServiceFactory.getService() as ISMRetailService;
        return iSMRetailService.IsOpenCCApp(string.Empty);
    }

    [AjaxMethod]
    public string IsHuaweiSys()
    {
        // Reports the SyncCIA flag of the current login as "1" or "0"; LoadDTO, SaveCard and
        // ConvertFromVoucher compare it against "1".
        UserInfo uInfo = TPContext.Current.User as UserInfo;
        if (uInfo.SyncCIA)
            return "1";
        else
            return "0";
    }

    [AjaxMethod]
    public string SaveCard(DTO dto)
    {
        UserInfo userInfo = TPContext.Current.User as UserInfo;
        // Only account administrators may save; anyone else gets a SessionException before any
        // field is read.
        if (!userInfo.IsAccountAdmin)
        {
            throw new SessionException();
        }
        string msg = string.Empty;
        action = dto.GetFieldValue("action").ToString();
        // For modify the conversion reloads the stored user, which also sets group to the user's
        // current group; the master group branch further down relies on that.
        UserDTO temp = ConvertFromVoucher(dto);

        //如果备注长度大于50时提示200902
        if (temp.Memo != null && temp.Memo.Length > 50)
        {
            msg = ResourceHelper.GetResourceValue("Privilege", "Error008");
            return string.Format(msg, 50);
        }
        //20140311&兼容老版本数据
        if (temp.Memo != null && temp.Memo.Contains("'"))
        {
            return "备注包含非法字符“'”";
        }
        if (string.IsNullOrEmpty(temp.Code))
        {
            msg = ResourceHelper.GetResourceValue("Privilege", "Error009");
            return msg;
        }

        //20140311&兼容老版本数据
         if (!string.IsNullOrEmpty(temp.Name) && temp.Name.Contains("'"))
        {
            return "账号包含非法字符“'”";
        }
         //20140311&兼容老版本数据
         if (!string.IsNullOrEmpty(temp.Code) && temp.Code.Length > 30)
        {
            msg = ResourceHelper.GetResourceValue("Privilege", "Error012");     //如果姓名长度大于30时提示200912
            return string.Format(msg, 30);
        }
         //去除姓名中的空格，对于只输入空格情况进行处理
         if (temp.Code != null && temp.Code.Replace(" ", "").Length == 0 )
         {
             msg = ResourceHelper.GetResourceValue("Privilege", "CantSpecialChar");//姓名中不能包含特殊字符
             return msg;
         }

        //20140311&兼容老版本数据
         if (temp.Code != null && temp.Code.Contains("'"))
         {
             return "姓名包含非法字符“'”";
         }

         if (!string.IsNullOrEmpty(temp.Email) && temp.Email.Length > 100)
        {
            msg = ResourceHelper.GetResourceValue("Privilege", "Error013");    //如果邮箱长度大于100时提示200913
            return string.Format(msg, 100);
        }
        // The raw submitted password is checked first; the second check is on temp.Password, which
        // on add or a changed password already holds the EncryptPass output.
        if (dto.GetFieldValue("password") != null && dto.GetFieldValue("password").ToString().Length > 50)
        {
            //20140311&兼容老版本数据
            msg = ResourceHelper.GetResourceValue("Privilege", "Error014");   //如果密码长度大于50时提示200914
            return string.Format(msg, 50);
        }
        if (!string.IsNullOrEmpty(temp.Password) && temp.Password.Length > 50)
        {
            //20140311&兼容老版本数据
            msg = ResourceHelper.GetResourceValue("Privilege", "Error014");   //如果密码长度大于50时提示200914
            return string.Format(msg, 50);
        }
        // ConvertFromVoucher falls back to the first headquarters organ, so this message appears
        // only when none exists.
        if (temp.IdMarketingOrgan == null)
        {
            msg = ResourceHelper.GetResourceValue("Privilege", "Commom002");
            return msg;
        }
        DTO marDto = userDefine.GetInstanceById("MarketingOrganDTO", temp.IdMarketingOrgan);
        //如果用户组为null则此用户为独立用户 

        UserDTO userGroup;

        // Group rules apply only when a group is chosen. The master group must take a headquarters
        // organ (Commom005). With the switch on and a group other than dlGroupId, a headquarters
        // group needs a headquarters organ (Commom003) and a non-headquarters group may not take
        // one (Commom004).
        if (temp.Idgroup != null)
        {

            userGroup = gs.FindById(temp.Idgroup.ToString());

            // 独立用户也设置总部节点的权限
            if (!temp.EnabledMarketingOrganId)
            {
                // With the switch off the loaded group object is flagged headquarters in memory
                // only; nothing here saves it.
                userGroup.IsHeadQuarters = true;
            }
            if (marDto == null)
            {
                msg = ResourceHelper.GetResourceValue("Privilege", "Commom002");
                return msg;
            }
            //启用营销机构后 主管组用户增加任何条件的限制
            if (userGroup.ID.ToString().Equals(this.masterGroupId, StringComparison.CurrentCultureIgnoreCase))
            {
                //只能选择总部节点
                if (marDto.GetFieldValue("IsHeaderQuaters").ToString() == "False")
                {
                    msg = ResourceHelper.GetResourceValue("Privilege", "Commom005");
                    return msg;
                }
            }

            if (temp.EnabledMarketingOrganId && !userGroup.ID.ToString().Equals(this.dlGroupId, StringComparison.CurrentCultureIgnoreCase))
            {
                //如果用户组勾选了总部权限 那么该用户不能引用非总部节点
                if (userGroup.IsHeadQuarters && marDto.GetFieldValue("IsHeaderQuaters").ToString() == "False")
                {
                    msg = ResourceHelper.GetResourceValue("Privilege", "Commom003");
                    return msg;
                }
                //如果机构为总部节点 那么该操作员只能设置为总部管理员
                if (!userGroup.IsHeadQuarters && marDto.GetFieldValue("IsHeaderQuaters").ToString() == "True")
                {
                    msg = ResourceHelper.GetResourceValue("Privilege", "Commom004");
                    return msg;
                }
            }
        }
        if (action.ToLower() == "add")
        {
            temp.Status = DTOStatus.New;
            // Nothing is created unless IdGroupDTOs is present; then msg stays empty and is
            // returned without a save.
            if (dto.GetFieldValue("IdGroupDTOs") != null)
            {
                try
                {
                    if (us.Create(temp))
                    {
                        oprtLog.AddLog(BringType.CopyBook, "SYS", "SYS05", ResourceHelper.GetResourceValue("Privilege", "UserAdd"), Status.success, "", "");
                        msg = "success";
                    }
                    else
                    {
                        msg = ResourceHelper.GetResourceValue("Privilege", "CreateFailure");
                    }
                }
                catch (Exception ex)
                {
                    msg = ex.Message;
                }
            }
        }
        else if (action.ToLower() == "modify")
        {
            // A missing Name, Mobile or email field means the value was cleared, so the property
            // is set to an empty string.
            if (dto.GetFieldValue("Name") == null)
            {
                temp.Name = string.Empty;
            }

            if (dto.GetFieldValue("Mobile") == null)
            {
                temp.Mobile = string.Empty;
            }
            if (dto.GetFieldValue("email") == null)
            {
                temp.Email = string.Empty;
            }
            temp.Status = DTOStatus.Updated;
            UserInfo uInfo = TPContext.Current.User as UserInfo;
            // A user editing their own account may not change their own group (Error015).
            if (String.Compare(temp.ID.ToString(), uInfo.UserID, true) == 0)
            {
                if (bUserGroupIsChange(temp))
                {
                    msg = ResourceHelper.GetResourceValue("Privilege", "Error015");    //此账号为登录账号，不能修改账号所属组织200915
                    return msg;
                }
            }

            /// 做数据过程中，校验用户
            INewDST dstService = ServiceFactory.getService<INewDST>();
            // The DST service can veto the update and supplies the message through ref.
            if (!dstService.CheckUserBeforeModifyUser(temp, ref msg))
            {
                return msg;
            }
            // With no mobile and no email the Dudu phone and cloud user id are cleared, unless the
            // SyncCIA flag is on and a cloud user id exists.
            if (string.IsNullOrWhiteSpace(temp.Mobile) && string.IsNullOrWhiteSpace(temp.Email))
            {
                if (!(IsHuaweiSys() == "1" && !string.IsNullOrWhiteSpace(temp.CloudUserId)))
                {
                    temp.DuduPhone = string.Empty;
                    temp.CloudUserId = string.Empty;
                }

            }
            try
            {
                bool? removeGZQMaster;
                // The as cast yields null when the field holds something other than a bool, the
                // same as a missing field.
                if (dto.GetFieldValue("removeGZQMaster") != null)
                    removeGZQMaster = dto.GetFieldValue("removeGZQMaster") as bool?;
                else
                    removeGZQMaster = null;
                if (dto.GetFieldValue("IdGroupDTOs") != null)
                {
                    string groupId = dto.GetFieldValue("IdGroupDTOs").ToString();
                    // The last-manager checks are skipped only when neither the new group in
                    // IdGroupDTOs nor the previous group in group is the master group.
                    if (!groupId.Equals(this.masterGroupId, StringComparison.CurrentCultureIgnoreCase)
                        && !group.ID.ToString().Equals(this.masterGroupId, StringComparison.CurrentCultureIgnoreCase))
                    {
                        //不涉及主管组的操作
                        if (us.Update(temp, removeGZQMaster))
                        {
                            msg = "success";
                        }
                    }
                    else
                    {
                        //判断是否最后一个主管不允许更改
                        string lastuid = string.Empty;
                        // When at most one active manager exists, that user may not leave the
                        // master group, be stopped, or in the cloud lose IsWeb.
                        bool isLastManager = IsLastAccountManager(ref lastuid);
                        if (isLastManager)
                        {
                                //如果是最后一个主管只允许权限管理中心手工收回
                                if ((groupId.ToUpper() != this.masterGroupId && lastuid.Equals(temp.ID.ToString(), StringComparison.CurrentCultureIgnoreCase)))
                                {
                                    msg = ResourceHelper.GetResourceValue("Privilege", "LastAccountManager");//此账号为最后一个不能操作账套管理员，不能修改组织200916
                                    return msg;
                                }
                            if (lastuid.Equals(temp.ID.ToString(), StringComparison.CurrentCultureIgnoreCase))
                            {
                                // 最后一个账套管理员不允许停用
                                if (temp.IsStoped)
                                    return "最后一个主管不能停用";

                                if (isPublicCloud() || isDedicatedCloud() || isDedicatedCloudHost())
                                {
                                    // 最后一个账套管理员必须是Web用户
                                    if (temp.IsWeb == false)
                                    {
                                        return "最后一个主管必须是Web用户！";
                                    }
                                }
                            }
                            if (us.Update(temp, removeGZQMaster))
                            {
                                accountService.UpdateUserName(temp.ID.ToString(), temp.Name);
                                msg = "success";
                            }
                            else
                            {
                                msg = ResourceHelper.GetResourceValue("Privilege", "FailureAndRetry");
                                return msg;
                            }
                        }
                        else
                        {
                        // In the ExpSEPubCloudFour edition an open cloud user is turned first, and
                        // a null result returns its message before the update.
                        if (SpecialEditionType.ExpSEPubCloudFour == ServerConstants.GetEditionType())
                        {
                            ICloudService cservice = ServiceFactory.getService() as ICloudService;
                            bool isOpenUser = cservice.IsOpenUser(temp.CloudUserId.ToString());
                            string message = string.Empty;
                            if (isOpenUser)
                            {
                                UserDTO userDto = cservice.TurnOpenUser(temp.CloudUserId.ToString(), out message);
                                if (null == userDto)
                                {
                                    return message;
                                }
                            }
                        }
                        if (us.Update(temp, removeGZQMaster))
                        {
                            msg = "success";
                        }
                    }
                    }

                    if (group != null && group.ID != null && !group.ID.ToString().Equals(groupId, StringComparison.CurrentCultureIgnoreCase))
                    {
                        List<UserDTO> groupList = new List<UserDTO>();
                        group.ID = groupId;
                        groupList.Add(group);
                    }
                    // These run whenever IdGroupDTOs is present and no branch returned early, even
                    // when Update returned false and msg is still empty; the stored name is
                    // trimmed.
                    iholdFunAuth.ClearAuthCache(temp.ID.ToString());
                    accountService.UpdateUserName(temp.ID.ToString(), temp.Name.Trim());
                    oprtLog.AddLog(BringType.CopyBook, "SYS", "SYS05", ResourceHelper.GetResourceValue("Privilege", "UserEdit"), Status.success, "", "");
                }
            }
            catch (BusinessException ex)
            {
                // The error code is looked up in the Privilege resources, then SysManage, and
                // shown raw if neither has it; with a blank code msg keeps the value it had before
                // the exception.
                this.log.Warn("更新组信息BusinessException：" + ex.ErrorCode + ex.Message + ex.StackTrace);
                if (!string.IsNullOrWhiteSpace(ex.ErrorCode))
                {
                    msg = ResourceHelper.GetResourceValue("Privilege", ex.ErrorCode);
                    if (string.IsNullOrWhiteSpace(msg))
                    {
                        msg = ResourceHelper.GetResourceValue("SysManage", ex.ErrorCode);
                    }
                    if (string.IsNullOrWhiteSpace(msg))
                    {
                        msg = ex.ErrorCode;
                    }
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }

        if (msg == "success")
        {
            // Caches are cleared only after a successful create or update; a failed archive sync
            // is logged and does not change the returned "success".
            Saved(temp);
            //同步作用域较大的表之单据归档
            try
            {
                ISyncDataCommonService syncDataService = (ISyncDataCommonService)ServiceFactory.getService();
                syncDataService.NewSingleArchiveSyncTableAllSolution("UserDTO");
                this.log.Warn("同步用户变更数据至CC成功");
            }
            catch (Exception ex)
            {
                this.log.Error("同步用户变更数据至CC失败，error：" + ex.Message + ",stack:" + ex.StackTrace);
            }
        }
        return msg;
    }
    /// <summary>
    /// 判断用户组是否有变化
    /// </summary>
    /// <param name="userDto"></param>
    /// <returns></returns>
    private bool bUserGroupIsChange(UserDTO userDto)
    {
        IUserService seservice = ServiceFactory.getService() as IUserService;
        string oldUsergid = string.Empty;
        // Reads the first group row, so the user must already have one; the ids are compared
        // ignoring case.
        oldUsergid = seservice.FindUserGroup(userDto.ID.ToString()).DataTable.Rows[0]["GroupId"].ToString();
        if (String.Compare(userDto.Idgroup.ToString(), oldUsergid, true) == 0)
            return false;
        return true;
    }

    /// <summary>
    /// 用户保存后，清楚用户的session缓存和角色的cache
    /// </summary>
    /// <param name="dto"></param>
    private void Saved(UserDTO dto)
    {
        // The session is checked again before clearing the saved user's session cache and the
        // whole privilege cache; when the admin saved their own record, PersonName and CloudUserId
        // in the current UserInfo are refreshed.
        UserInfo uInfo = TPContext.Current.User as UserInfo;
        if (!uInfo.IsLogin)
        {
            throw new SessionException();
        }

        if (!uInfo.IsAccountAdmin)
        {
            throw new SessionException();
        }
        //清除当前用户session缓存
        us.ClearUserSessionCache(dto.ID.ToString());
        IPrivilegeCacheService npcService_self = ServiceFactory.getService() as IPrivilegeCacheService;
        npcService_self.ClearPrivilegeCache();

        if (dto.ID != null && uInfo.UserID.ToLower() == dto.ID.ToString().ToLower())
        {
            uInfo.PersonName = dto.PersonName;
            uInfo.CloudUserId = dto.CloudUserId;
        }
    }

    [AjaxMethod(AjaxPro.HttpSessionStateRequirement.ReadWrite)]
    public string CheckSessionTimeout()
    {
        // Declared with read-write session access; returns "sessionnull" when no login is in the
        // context.
        UserInfo userinfo = TPContext.Current.User as UserInfo;
        if (userinfo == null)
        {
            return "sessionnull";
        }
        return "sessionnotnull";

    }
    /// <summary>
    /// 如果被修改对象用户是最后一个账套管理员，则判断是否可以被改为其他用户组（不能改）
    /// </summary>
    /// <param name="lastuid"></param>
    /// <returns></returns>
    private bool IsLastAccountManager(ref string lastuid)
    {
        // Counts master group users that are not stopped, not system users and, in the cloud, web
        // users; lastuid is the last one counted. Three rows with one stopped, one system and one
        // active give a count of 1 and true; zero also gives true, with lastuid empty.
        lastuid = string.Empty;
        UFTable ufTable = gs.FindUser(this.masterGroupId);
        int count = 0;
        if (ufTable.DataTable != null)
        {
            bool isPublicCloud = this.isPublicCloud();
            bool isDedicatedCloud = this.isDedicatedCloud();
            bool isdedicatedCloudHost = this.isDedicatedCloudHost();
            foreach (DataRow row in ufTable.DataTable.Rows)
            {
                if (row["UserID"] != null && row["UserID"] != DBNull.Value)
                {
                    string uid = row["UserID"].ToString();
                    UserDTO userdto = us.FindById(uid);
                    bool isCloudUseConditon = (isPublicCloud || isDedicatedCloud || isdedicatedCloudHost) ? (userdto != null && userdto.IsWeb) : true;
                    if (userdto != null && !userdto.IsStoped && !userdto.IsSystem && isCloudUseConditon)
                    {
                        count++;
                        lastuid = uid;

                    }
                }
            }
        }

        return count <= 1;
    }

    [AjaxMethod]
    public bool UserPasswordChanged(DTO dto)
    {
        // Compares the stored password string with the submitted "password" field; any difference
        // counts as a change.
        UserDTO temp = us.FindById(dto.ID);
        if (temp.Password.Equals(dto.GetFieldValue("password")))
        {
            return false;
        }
        return true;
    }

    [AjaxMethod]
    public string CheckJoinedCloudOrg(DTO dto)
    {
        // Returns the CheckJoinedCloudOrg code as text for the given stored user.
        UserDTO temp = us.FindById(dto.ID);
        ICloudService cservice = ServiceFactory.getService() as ICloudService;
        return cservice.CheckJoinedCloudOrg(temp).ToString();
    }

    /// <summary>
    /// 将数值维护界面dto转化为userDto
    /// 虽然也是将DTO转como对象，但以前的方法主要用户化现成的UserDTO用等相关数据赋值，这里主要是给新生成的UserDto对象用来往数据库里插
    /// 防止无意碰生成之前的UserDto对象，就写了一个新的方法
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    private UserDTO ConvertFromVoucher(DTO dto)
    {
        // action is taken from dto only when still empty, so a value set earlier in the same
        // request wins.
        if (string.IsNullOrEmpty(this.action))
        {
            this.action = dto.GetFieldValue("action").ToString();
        }

        object obj = TPContext.Current.Session["UpdatedUserDto"];
        // A dto without ID takes the ID of the user kept in the session by Page_Load.
        if (obj != null && (dto.ID == null || string.IsNullOrEmpty(dto.ID.ToString())))
        {
            UserDTO tempUserDto = obj as UserDTO;
            dto.ID = tempUserDto.ID;
        }

        UserDTO temp = null;
        int uid = 0;
        if (dto.ID != null)
        {
            int.TryParse(dto.ID.ToString(), out uid);
        }
        // Only a positive numeric ID reloads the stored user; otherwise temp is whatever udto this
        // page instance holds.
        if (uid > 0)
        {
            LoadDTO(dto.ID.ToString());
        }
        temp = udto;
        if (temp.ID == null)
        {
            temp.ID = dto.ID;
        }
        // The linked person is chosen in order: an existing IdPerson, then a numeric IdCode whose
        // person name equals Code_Name ignoring case, then the only person whose name equals a
        // changed Code_Name. If none applies, IdPerson is cleared.
        bool blpersonIdHasVal = false;
        if (temp.IdPerson != null && !String.IsNullOrWhiteSpace(temp.IdPerson.ToString()))
        {
            blpersonIdHasVal = true;
        }
        IPersonService iPersonService = ServiceFactory.getService() as IPersonService;
        //3、idcode为相应的对象，具体为，优先取已经设置好的IdCode，第二权重的取人员的名称，第三权重的取名称对应的相应的人员
        //根据用户的姓名，如果匹配到唯一的人员则自动填充为人员，否则有相同的就弹出选择列表
        if (dto.GetFieldValue("IdCode") != null)
        {
            string tempPersonId = string.Empty;
            tempPersonId = dto.GetFieldValue("IdCode").ToString();
            int idcode = int.MinValue;
            if (Int32.TryParse(tempPersonId, out idcode))
            {
                IList list = iPersonService.FindList("id='" + tempPersonId + "'");
                if (list.Count > 0)
                {//可能是页面返回数据为新增主动生成数据（录入），也可能是参照
                    PersonDTO person = list[0] as PersonDTO;
                    string personname = Convert.ToString(dto.GetFieldValue("Code_Name"));
                    if (person != null && person.Name.Equals(personname, StringComparison.InvariantCultureIgnoreCase))
                    {//返回的数据对应
                        temp.PersionId = idcode;
                        temp.Code = person.Name;
                        temp.PersionName = temp.Code.Trim();
                        temp.IdPerson = idcode;
                        blpersonIdHasVal = true;
                    }
                }
            }
        }
        if (dto.GetFieldValue("Code_Name") != null && !blpersonIdHasVal)
        {
            string code = dto.GetFieldValue("Code_Name").ToString();
            if (!code.Equals(temp.Code))
            {
                temp.Code = code;
                temp.PersionName = temp.Code.Trim();
                string tempperson = " name='" + code.Replace("'", "''") + "'";
                UFTable table = iPersonService.FindTable(tempperson);
                if (table.Count == 1)//根据人员名称查询到唯一人员
                {
                    blpersonIdHasVal = true;
                    temp.IdPerson = table.DataTable.Rows[0]["id"].ToString();
                }
            }
        }
        if (!blpersonIdHasVal)
        {
            temp.IdPerson = null;
        }
        //其他栏位信息赋值
        if (dto.GetFieldValue("Name") != null)
        {
            temp.Name = dto.GetFieldValue("Name").ToString();
        }
        if (dto.GetFieldValue("email") != null)
        {
            temp.Email = dto.GetFieldValue("email").ToString();
        }
        if (dto.GetFieldValue("CloudUserId") != null)
        {
            temp.CloudUserId = dto.GetFieldValue("CloudUserId").ToString();
        }

        // Code always ends up as the trimmed person name.
        temp.Code = temp.PersionName.Trim();

        if (dto.GetFieldValue("Memo") != null)
        {
            temp.Memo = dto.GetFieldValue("Memo").ToString();
        }
        ILogin ilogin = ServiceFactory.getService() as ILogin;
        bool isSupplierUser = false;
        if (dto.GetFieldValue("IdUserType") != null)
        {
            // isSupplierUser is true when the submitted IdUserType equals the id of UserType item
            // 02.
            EnumItem curEnumItem = ienum.GetEnumItembyCode("UserType", "02");
            int idUserType = Convert.ToInt32(curEnumItem.Id);
            isSupplierUser = idUserType == Convert.ToInt32(dto.GetFieldValue("IdUserType"));
        }

        if (dto.GetFieldValue("password") != null)
        {
            string oldpas = dto.GetFieldValue("password").ToString();
            // An empty-password hash, compared lower-case, is swapped for the hash of a random
            // six-digit number when the open cloud app state is on and isSupplierUser is true.
            if (oldpas.ToLower().Equals(ilogin.EncodeMD5(string.Empty).ToLower()) && IsOpenCloudAppState())
            {
                //表里的密文为空时，保存前传入一个随机的密码值
                if (isSupplierUser)
                {
                    oldpas = ilogin.EncodeMD5(Ufida.T.EAP.Utils.Security.SecurityExtension.GetRandom(100000, 999999).ToString());
                }
            }
            // && binds before ||, so this reads (modify and changed) or add; on add
            // UserPasswordChanged is never called.
            if (action.Equals("modify") && UserPasswordChanged(dto) || action.Equals("add"))
            {
                UserManager UserOpt = new UserManager();
                UserOpt.EncryptPass(ref oldpas);
                temp.Password = oldpas;
            }
        }
        else
        {
            // Without a password field only an add sets a password: a random hash for the open
            // cloud app state with isSupplierUser, otherwise the empty-password hash.
            string oldpas = string.Empty;
            if (IsOpenCloudAppState() && false != isSupplierUser)
            {
                oldpas = ilogin.EncodeMD5(Ufida.T.EAP.Utils.Security.SecurityExtension.GetRandom(100000, 999999).ToString());
            }
            else
            {
                oldpas = ilogin.EncodeMD5(string.Empty).ToLower();
            }
            if (action.Equals("add"))
            {
                UserManager UserOpt = new UserManager();
                UserOpt.EncryptPass(ref oldpas);
                temp.Password = oldpas;
            }
        }
        if (dto.GetFieldValue("idgroupdtos") != null)
        {
            temp.Idgroup = dto.GetFieldValue("idgroupdtos");
        }
        if (dto.GetFieldValue("IsStoped") != null)
        {
            temp.IsStoped = dto.GetFieldValue("IsStoped").ToString().ToLower() == "true" ? true : false;
        }

        if (dto.GetFieldValue("IsControlLogin") != null)
        {
            temp.IsControlLogin = dto.GetFieldValue("IsControlLogin").ToString().ToLower() == "true" ? true : false;
        }

        if (isPublicCloud() || isDedicatedCloud() || isDedicatedCloudHost())
        {
            if (dto.GetFieldValue("IsWeb") != null)
            {
                temp.IsWeb = dto.GetFieldValue("IsWeb").ToString().ToLower() == "true" ? true : false;
            }
            if (dto.GetFieldValue("IsMobile") != null)
            {
                temp.IsMobile = dto.GetFieldValue("IsMobile").ToString().ToLower() == "true" ? true : false;
            }
        }

        if (dto.GetFieldValue("IsDst") != null)
        {
            temp.IsDst = dto.GetFieldValue("IsDst").ToString().ToLower() == "true" ? true : false;
        }

        if (dto.GetFieldValue("IsBoard") != null)
        {
            temp.IsBoard = dto.GetFieldValue("IsBoard").ToString().ToLower() == "true" ? true : false;
        }

        // The switch is read again because the field starts as true.
        InitEnableMarket();
        temp.EnabledMarketingOrganId = this.isEnabledMarketingOrgan;
        if (dto.GetFieldValue("IdMarketingOrgan") != null)
        {
            // The presence of IdMarketingOrgan triggers the copy, but the value comes from the
            // IdIdMarketingOrgan field; a null IdIdMarketingOrgan there would fail in ToString.
            temp.IdMarketingOrgan = dto.GetFieldValue("IdIdMarketingOrgan").ToString();
        }
        if (temp.IdMarketingOrgan == null)
        {
            // Without an organ the first headquarters organ is used; with none found it stays null
            // and SaveCard rejects it.
            IList ilstMarket = marketService.FindList("*", "MarketingOrganDTO.IsHeaderQuaters = 1");
            if (ilstMarket.Count > 0)
            {
                marketDto = ilstMarket[0] as MarketingOrganDTO;
                temp.IdMarketingOrgan = marketDto.ID;
            }
        }
        
        //手机号
        if (dto.GetFieldValue("Mobile") != null)
        {
            temp.Mobile = dto.GetFieldValue("Mobile").ToString();
        }

        if (dto.GetFieldValue("IdUserType") != null)
        {
            temp.IdUserType = Convert.ToInt32(dto.GetFieldValue("IdUserType"));
        }

        return temp;
    }
    #endregion

}
