/*
 * Code-behind for the group card page, where one group is created or edited. Page_Load rejects
 * requests whose referrer lacks a fixed path fragment. It then runs its Init steps in a fixed
 * order, and for an existing group it binds the stored record and injects client scripts for the
 * IsRetail checkbox. The browser then calls the AjaxPro methods: CheckHeadQuarters asks for
 * confirmation before the IsHeadQuarters flag changes, and SaveCard validates and stores the card,
 * answering with short numeric status strings. Both methods rebuild the record from the posted
 * fields through ConvertFromVoucher. The action, groupid and voucherHelper fields carry state
 * between the Init steps.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using Ufida.T.EAP;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.Portal;
using Ufida.T.BAP.Web;
using Ufida.T.EAP.BSP.AOP;
using Resources;

using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct.BusinessObject;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.SystemObject;
using Ufida.T.i6.BSP.Common.Core;
using Ufida.T.EAP.DataStruct.Mapper;
using System.Security.Cryptography;
using System.CodeDom.Compiler;
using Ufida.T.U9.UBF.PL.BO;
using AjaxPro;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.DataStruct.ServicePvd;
using Ufida.T.EAP.DataStruct.RuntimeInformation;
using Ufida.T.CodeRule.Interface;
using Ufida.T.CodeRule.ServiceContract.Interface;
using Ufida.T.CodeRule.Core.BaseDataDTO;
using Ufida.T.CodeRule.ServiceContract.DTO;
using Ufida.T.EAP.Logging;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.CommonInterface;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.EAP;
using Ufida.T.EAP.DataStruct.Entity;
using Ufida.T.BAP.Web;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.AA.Interface;
using UserDTO = Ufida.T.EAP.Privilege.UserDTO;

[AjaxNamespace("GroupCard")]
public partial class SM_Privilege_GroupCard : PrivilegePageBase, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Both values come from the query string in InitParameters and are lowercased there, so later
    /// comparisons such as the "15" check see lowercase text.
    /// </summary>
    protected string groupid = "";
    protected string action = string.Empty;

    /// <summary>
    /// Protected so the .aspx markup, which derives from this class, can read them. canUpdateName
    /// turns false when the group has user objects, and canUpdateHead turns false for the group
    /// whose id is "15".
    /// </summary>
    protected bool canUpdateName = true;
    protected bool canUpdateHead = true;

    protected bool isEnabledMarketingOrgan = true;//启用营销组织，用于标识是否能修改是否为总店

    /// <summary>
    /// Each service is fetched once per page instance at construction and reused by the Init steps
    /// and Ajax methods.
    /// </summary>
    private IOperationService _IOperationService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IOperationService;

    private Ufida.T.SM.CommonInterface.IOperationLogService oprtLog = (Ufida.T.SM.CommonInterface.IOperationLogService)ServiceFactory.getService();
    private IFunctionEnable ifun = (IFunctionEnable)ServiceFactory.getService();
    private IAccountOptionService iaccountoption = (IAccountOptionService)ServiceFactory.getService();
    private IHoldFunctionAuthService iholdFunction = (IHoldFunctionAuthService)ServiceFactory.getService();
    private IFunctionAuthService functionAuth = (IFunctionAuthService)ServiceFactory.getService();

    /// <summary>
    /// Created in InitVoucher and null before it runs, so BindDto must come after InitVoucher.
    /// </summary>
    protected Ufida.T.EAP.WebController.VoucherHelper voucherHelper;
    private ILog log = LogManager.GetLogger("GroupCard.aspx");

    protected void Page_Load(object sender, EventArgs e)
    {
        //防止请求伪造
        string target = "tplus/v2/sm/privilege";
        // The referrer is lowercased before the search, so the match ignores case, and a request
        // with no referrer is rejected as well.
        if ((System.Web.HttpContext.Current.Request.UrlReferrer == null) ||
                (System.Web.HttpContext.Current.Request.UrlReferrer.ToString().ToLower().IndexOf(target) < 0))
        {
            this.Response.Write("非法请求！");
            this.Response.End();
        }

        // Order matters here. InitEnableMarket sets the flag that InitVoucher uses to show or hide
        // the IsHeadQuarters label, InitParameters fills action and groupid before the branch
        // below, and InitVoucher creates voucherHelper before BindDto uses it.
        InitEnableMarket();
        InitForm();
        InitAjax();
        InitParameters();
        InitVoucher();
        InitToolbar();

        if (action == "modify")
        {         
            UserDTO dto = gs.FindById(groupid);
            // When the record cannot be found, a startup script shows an alert and closes the
            // window on confirmation, and the method returns without binding anything.
            if (dto == null || dto.ID == null)
            {
                string script = @"
            <script>
             void function(){
                Talert('该组不存在或已经被删除', 5);
                 clickok = function () {
                    window.close();
                }
            }();
            </script>
            ";
                this.Page.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "close", script);
                return;
            }

            IGroupService grp = (IGroupService)ServiceFactory.getService();
            List<string> ccList = new List<string>();
            List<string> ufcList = new List<string>();
            grp.GetCCConcernGroupList(out ccList, out ufcList);
            // Groups whose code is in the first list always get IsRetail checked and locked. Other
            // groups get the box checked, still editable, only when the stored IsRetail is true.
            if (ccList.Contains(dto.Code))
            {
                string userJs = @"
                    <script>
                     void function(){
                        $('#IsRetail').prop('checked',true);
                        $('#IsRetail').attr('disabled',true);
                    } ();
                    </script>
                    ";
                this.Page.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "", userJs);
            }
            else
            {
                if (dto.IsRetail)
                {
                    string jsFlage = @"
                    <script>
                     void function(){
                        $('#IsRetail').prop('checked',true);
                    } ();
                    </script>
                    ";
                    this.Page.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "", jsFlage);
                }
            }

            // A group with at least one user object keeps its name fixed on the page.
            if (gs.FindUserObjects(groupid).Count > 0)
            {
                canUpdateName = false;
            }

            // groupid is already lowercase, so the case-insensitive compare only matters for the
            // literal; only the id "15" loses the ability to change the head flag.
            if (groupid.Equals("15", StringComparison.CurrentCultureIgnoreCase))
                canUpdateHead = false;

            BindDto(dto);
        }
        else
        {
            // A new group binds an empty UserDTO, so the voucher starts blank.
            UserDTO dto = new UserDTO();

            BindDto(dto);
        }
    }

    /// <summary>
    /// 初始化是否启用营销组织
    /// </summary>
    private void InitEnableMarket()
    {
        isEnabledMarketingOrgan = functionAuth.IsSetupMarketOrgan();
    }

    /// <summary>
    /// 绑定dto到凭证
    /// </summary>
    /// <param name="dto"></param>
    private void BindDto(Ufida.T.EAP.Domains.DTO dto)
    {
        if (dto != null)
        {
            // The "name" field is copied into Name only when present, and ID is taken from the
            // "id" field, before the record is handed to the voucher helper.
            if (dto.GetFieldValue("name") != null)
            {
                dto.Name = dto.GetFieldValue("name").ToString();
            }
            dto.ID = dto.GetFieldValue("id");
            dto.GetFieldValue("IsHeadQuarters");
            voucherHelper.SetDTO(dto);
        }
    }

    private void InitParameters()
    {
        action = HttpGetter.GetString("Action").ToLower();
        groupid = HttpGetter.GetString("GroupID").ToLower();
    }

    protected void InitForm()
    {
        this.Page.Title = ResourceHelper.GetResourceValue("Privilege", "ManageGroups");

        // A negative Expires, an absolute expiry one second in the past and no-cache together make
        // the browser fetch the card again each time instead of reusing a cached copy.
        Response.Expires = -1;//Buffer
        Response.ExpiresAbsolute = System.DateTime.Now.AddSeconds(-1);//Buffer
        Response.CacheControl = "no-cache";//客户端缓存
    }

    protected System.Web.UI.Control DivVoucher
    {
        get { return card; }
    }

    private void InitAjax()
    {
        // Registers this class with AjaxPro so the [AjaxMethod] members can be called from client
        // script under the "GroupCard" namespace set on the class.
        Utility.RegisterTypeForAjaxNonDefaultScript(typeof(SM_Privilege_GroupCard));
    }

    protected bool isPublicCloud()
    {
        bool isPublic = false;
        ISystemRunTime isr = ServiceFactory.getService() as ISystemRunTime;
        TPDeployment.DeploymentType dtype = isr.GetDeploymentType();
        if (dtype == TPDeployment.DeploymentType.PublicCloud)//公有云
        {
            isPublic = true;
        }
        return isPublic;
    }

    protected void InitToolbar()
    {
        string enumResId = "SYS0502";
        // The cast uses as, so a result of any other type becomes null and the toolbar is still
        // created below, just with no items.
        List<Ufida.T.EAP.SystemObject.ToolButtonInfo> tbInfo= _IOperationService.GetButtons(enumResId, 1, false) as List<Ufida.T.EAP.SystemObject.ToolButtonInfo>;
     
        var uiFunction = new CustomItemUiFunction();

        if (tbInfo != null && tbInfo.Count > 0)
        {
            foreach (var item in tbInfo)
            {
                // Every returned button becomes an enabled, visible toolbar item that raises
                // events, with the button's Name as its id and its Title as its text.
                Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo per = new Ufida.T.BAP.Web.Base.ObjectInfo.ToolbarItemInfo();

                per.Enable = true;
                per.HasEvent = true;
                per.Id = item.Name;
                per.Text = item.Title;
                per.Visible = true;

                uiFunction.AddItem(per);
            }
        }

        var script = uiFunction.GetScript();

       
            // The item script is placed into the {0} slot, so the client builds the toolbar in
            // toolbarContainer and routes clicks to the OnToolerClickedHander function.
            const string tpl = "$T.Bap.UI.Toolbar.Create('toolbarContainer','OnToolerClickedHander',{0});";
            var s = string.Format(tpl, script);
            this.Page.ClientScript.RegisterStartupScript(Page.GetType(), "__toolbar", s, true); 
       
    }

    private void InitVoucher()
    {
        voucherHelper = new VoucherHelper(DivVoucher, "Group");
        VoucherInfo voucher = voucherHelper.Voucher;

        IList<LabelControlInfo> lblControls = voucher.LabelControls;
        bool isPublic = isPublicCloud();

        // Label visibility and titles are changed here, before LoadVoucher, so the loaded voucher
        // shows the adjusted layout.
        foreach (LabelControlInfo lblControl in lblControls)
        {
            // Outside the public cloud, the IsWeb, IsMobile and IsDst labels are always hidden.
            // ConvertFromVoucher likewise reads those three fields only in the public cloud.
            if (!isPublic)
            {
                if (lblControl.Name.Equals("IsWeb", StringComparison.CurrentCultureIgnoreCase)
                    || lblControl.Name.Equals("IsMobile", StringComparison.CurrentCultureIgnoreCase)
                    || lblControl.Name.Equals("IsDst", StringComparison.CurrentCultureIgnoreCase))
                {
                    lblControl.Visible = false;
                }
            }
            
            // In the public cloud, IsDst stays visible only when the "DSTTWO" account option has
            // the value "1".
            if (isPublic && lblControl.Name.Equals("IsDst", StringComparison.CurrentCultureIgnoreCase))
            {
                //公有云零售租户，隐藏是否督导
                AccInformationDTO accountInfo = iaccountoption.GetAccountInfo("DSTTWO");
                if (accountInfo.Value != "1")
                {
                    lblControl.Visible = false;
                }
            }

            //控制显示 是否零售用户组等
            if (lblControl.Name.Equals("IsRetail", StringComparison.CurrentCultureIgnoreCase))
            {
                AccInformationDTO retilAccInformationDTO = iaccountoption.GetAccountInfo("IsSmartMallOpen");
                AccInformationDTO bcretailAccInformationDTO = iaccountoption.GetAccountInfo("IsSmartStoreOpen");
                AccInformationDTO autoReimbursedAccInformationDTO = iaccountoption.GetAccountInfo("OpenXCBXStatus");
                AccInformationDTO TransportDistributionAccInformationDTO = iaccountoption.GetAccountInfo("TransportDistributionOpen");

                // Retail counts as open when either of the two retail options is "1". A missing
                // option counts as off.
                bool isOpenRetail = (retilAccInformationDTO != null && retilAccInformationDTO.Value == "1") || (bcretailAccInformationDTO != null && bcretailAccInformationDTO.Value == "1");
                bool isOpenAutoReimbursed = autoReimbursedAccInformationDTO != null && autoReimbursedAccInformationDTO.Value == "1";
                bool isOpenTD = TransportDistributionAccInformationDTO != null && TransportDistributionAccInformationDTO.Value == "1";
                // The title depends on which of the three features are on. None on hides the
                // label, exactly one on gives that feature's title, and any two or three on give
                // the combined title. For example, retail and distribution both on fall through to
                // the last branch.
                if (!(isOpenRetail || isOpenAutoReimbursed || isOpenTD))
                {
                    lblControl.Visible = false;
                }
                else if (isOpenRetail && !isOpenAutoReimbursed && !isOpenTD)
                {
                    lblControl.Visible = true;
                    lblControl.Title = "是否零售用户组";
                }
                else if (!isOpenRetail && !isOpenTD && isOpenAutoReimbursed)
                {
                    lblControl.Visible = true;
                    lblControl.Title = "是否报销用户组";
                }
                else if (!isOpenRetail && !isOpenAutoReimbursed && isOpenTD)
                {
                    lblControl.Visible = true;
                    lblControl.Title = "是否配送用户组";
                }
                else
                {
                    lblControl.Visible = true;
                    lblControl.Title = "是否零售/报销/配送用户组";
                }
            }
        }

        IList<WebControlInfo> webControls = voucher.WebControls;

        foreach (WebControlInfo webControl in webControls)
        {
            // Outside the public cloud, the prompt text is cleared entirely.
            if (!isPublic && webControl.Name.Equals("TabHead1_PromptInfo", StringComparison.CurrentCultureIgnoreCase))
            {
                webControl.Text = string.Empty;
            }
            if (isPublic && webControl.Name.Equals("TabHead1_PromptInfo", StringComparison.CurrentCultureIgnoreCase))
            {
                AccInformationDTO dstFunOption = iaccountoption.GetAccountInfo("DSTTWO");
                if (dstFunOption.Value != "1")
                {
                    // The text is cut from the first '3' up to the first '4', then every '4' in
                    // the remainder becomes '3'. For example, "a3b4c" becomes "a" + "3c" = "a3c".
                    webControl.Text = webControl.Text.Substring(0, webControl.Text.IndexOf('3')) + webControl.Text.Substring(webControl.Text.IndexOf('4')).Replace("4", "3");
                }
            }
        }

        // The head-office label shows only when the marketing organisation is set up, which
        // InitEnableMarket must already have read.
        Ufida.T.EAP.SystemObject.LabelControlInfo isHeadLabel = voucherHelper.Voucher.FindLabelControl("IsHeadQuarters");

        if (isHeadLabel != null) {
            isHeadLabel.Visible = this.isEnabledMarketingOrgan; //如果未启用营销组织不显示是否总店
        }
        
        // Loads the voucher after all visibility, title and text changes above, so they take
        // effect.
        voucherHelper.LoadVoucher();
        
    }

    [AjaxPro.AjaxMethod]
    public string CheckHeadQuarters(DTO dto)
    {
        // Returns an empty string for any create, when the stored record is missing, or when the
        // flag is unchanged. A "confirm:" prefix tells the client to ask the user before saving.
        action = (dto.GetFieldValue("action")).ToString();

        UserDTO dtoData = ConvertFromVoucher(dto);
        if (action.ToLower() == "modify")
        {
            // The stored record is compared with the posted one, so only a real change of
            // IsHeadQuarters triggers the checks below.
            UserDTO dtoOldValue = gs.FindById(dtoData.ID.ToString());
            //是否总店字段内容发生变化
            if (dtoOldValue != null && dtoOldValue.IsHeadQuarters != dtoData.IsHeadQuarters)
            {
                //判断该组是否存在组内用户
                if (gs.FindUserObjects(dtoData.ID.ToString()).Count > 0)
                {
                    return "confirm:" + Resources.Privilege.Error003;
                }
                else
                {   //判断该组是否包含功能授权，包含任意授权都走确认
                    // A group with no users still needs confirmation if it holds any function
                    // authorisation at all.
                    bool flag = iholdFunction.IsHasAnyFunctionAuth(dtoData.ID.ToString());
                    if (flag == true)
                    {
                        return "confirm:" + Resources.Privilege.Error003;
                    }
                }
            }
        }
        return "";
    }

    /// <summary>
    /// 判断是否开启百城提货
    /// </summary>
    /// <returns></returns>
    [AjaxPro.AjaxMethod]
    public bool IsOpenBCRetail()
    {
        ISMRetailService service = ServiceFactory.getService() as ISMRetailService;
        return service.IsOpenBCRetail();
    }

    [AjaxPro.AjaxMethod]
    public string SaveCard(DTO dto)
    {
        // Save requests must come from the card page itself, a narrower referrer than the one
        // Page_Load checks.
        string target = "sm/privilege/groupcard.aspx";
        if ((System.Web.HttpContext.Current.Request.UrlReferrer == null) ||
                (System.Web.HttpContext.Current.Request.UrlReferrer.ToString().ToLower().IndexOf(target) < 0))
        {
            this.Response.Write("非法请求！");
            this.Response.End();
        }
        log.Warn("SaveCard开始");
        // action is lowercased here, so "Modify" and "modify" take the same branch.
        action = (dto.GetFieldValue("action")).ToString().ToLower();
        bool r = false;
        UserDTO dtoData = ConvertFromVoucher(dto);

        // Validation answers "3". A memo over 50 characters, a code over 30 characters, a code
        // made only of spaces, or any single quote in memo, name or code is rejected. A null code
        // passes these checks.
        if (dtoData.Memo != null && dtoData.Memo.Length > 50)
            return "3";

        if (dtoData.Memo != null && dtoData.Memo.Contains("'"))
        {
            return "3";
        }

        if (!string.IsNullOrEmpty(dtoData.Name) && dtoData.Name.Contains("'"))
        {
            return "3";
        }

        if (!string.IsNullOrEmpty(dtoData.Code) && dtoData.Code.Length > 30)
            return "3";

        if (dtoData.Code != null && dtoData.Code.Replace(" ", "").Length == 0)
        {
            return "3";
        }

        if (dtoData.Code != null && dtoData.Code.Contains("'"))
        {
            return "3";
        }

        if (action == "modify")
        {
            log.Warn("SaveCard-modify开始");
            if (dtoData.ID == null)
                return "3";
            // A true result from gs.CheckOnly for this id and name stops the save with "0".
            if (gs.CheckOnly(dtoData.ID.ToString(), dtoData.Name))
                return "0";

            // The group with id "15" may never be saved as head office, which matches
            // canUpdateHead on the page.
            if (dtoData.ID.ToString().Equals("15", StringComparison.CurrentCultureIgnoreCase) && dtoData.IsHeadQuarters)
                return "0";

            // When the loaded record has IsModify set, any change of name compared with the stored
            // record is refused with "6".
            if (dtoData.IsModify)
            {
                var dtoOidData = GetDTO(dtoData.ID.ToString());
                if (dtoData.Name != dtoOidData.Name)
                    return "6";
            }

            try
            {
                log.Warn("SaveCard-modify-Update开始");
                // Status must be set before Update or Create, because the DTO carries its own
                // change kind.
                dtoData.Status = DTOStatus.Updated;
                r = gs.Update(dtoData);
                log.Warn("SaveCard-modify-Update完成");
                oprtLog.AddLog(BringType.Both, "SYS", "SYS05", ResourceHelper.GetResourceValue("Privilege", "GroupsEdit"), Status.Both, "", "");
                
            }
            catch (Ufida.T.EAP.Privilege.DTO.ExceedMaxUserNumberException ex)
            {
                log.Warn("更新组信息ExceedMaxUserNumberException：" + ex.Message + ex.StackTrace);
                return "5";
            }
            catch (BusinessException ex)
            {
                log.Warn("更新组信息BusinessException：" + ex.ErrorCode + ex.Message + ex.StackTrace);
                return ex.ErrorCode;
            }
            catch (Exception ex)
            {
                log.Warn("更新组信息Exception：" + ex.Message + ex.StackTrace);
                return "3";
            }
        }
        else
        {
            // A create is checked by name alone, since no id exists yet.
            if (gs.CheckOnly(dtoData.Name))
                return "0";

            try
            {
                log.Warn("SaveCard-modify-Create开始");
                dtoData.Status = DTOStatus.Created;
                r = gs.Create(dtoData);
                log.Warn("SaveCard-modify-Create结束");
                oprtLog.AddLog(BringType.Both, "SYS", "SYS05", ResourceHelper.GetResourceValue("Privilege", "GroupsAdd"), Status.Both, "", "");
            }
            catch (Exception ex)
            {
                log.Warn("新建组Exception：" + ex.Message + ex.StackTrace);
                return "3";
            }
        }

        // After a successful save the change is synced. A sync failure is only logged, and the
        // client still gets "1". "2" means the service returned false without throwing.
        if (r)
        {
            #region web应用在保存用户成功后同步CC
            try
            {
                var syncDataCommonService = (ISyncDataCommonService)ServiceFactory.getService();
                syncDataCommonService.NewSingleArchiveSyncTableAllSolution("UserGroupDTO");
                log.Warn("同步用户变更数据至CC成功");
            }
            catch (Exception ex)
            {
                log.Error(string.Format("同步用户变更数据至CC失败，error：{0},stack:{1}", ex.Message, ex.StackTrace));
            }
            #endregion
            return "1";
        }
        else
        {
            return "2";
        }
    }

    /// <summary>
    /// The session is requested read-write. The method answers "sessionnull" when the current
    /// context has no user, and "sessionnotnull" otherwise.
    /// </summary>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public string CheckSessionTimeout()
    {
        TPContext tpContext = TPContext.Current;
        UserInfo user = (UserInfo)tpContext.User;
        if (user == null)
        {
            return "sessionnull";
        }
        return "sessionnotnull";
    }

    /// <summary>
    /// 将DTO转换为UserDTO
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    private UserDTO ConvertFromVoucher(DTO dto)
    {
        UserDTO data = null;
        var actionValue = dto.GetFieldValue("action");
        var actiontemp = actionValue == null ? "" : actionValue.ToString();
        // For a modify, the id comes from the posted "groupid" field rather than the DTO's own ID.
        if (string.Compare(actiontemp, "modify", true) == 0)
        {
            dto.ID = dto.GetFieldValue("groupid");
        }
        var gid = 0;
        // An id that does not parse, or is zero or negative, leaves gid at 0, so a fresh UserDTO
        // is built. For example, "abc" and "0" both start a new record.
        int.TryParse(Convert.ToString(dto.ID), out gid);
        if (gid > 0)
        {
            // Starting from the stored record keeps every field the card does not post. If the
            // loaded record has no ID, the posted one is copied in.
            data = GetDTO(dto.ID.ToString());
            if (data != null && data.ID == null)
            {
                data.ID = dto.ID;
            }
        }
        if(data == null)
            data = new UserDTO();
        if (dto.GetFieldValue("Name") != null)
        {
            data.Name = dto.GetFieldValue("Name").ToString();
        }
        // A missing memo becomes an empty string rather than keeping the stored value, unlike the
        // other fields.
        if (dto.GetFieldValue("Memo") != null)
        {
            data.Memo = dto.GetFieldValue("Memo").ToString();
        }
        else
        {
            data.Memo = string.Empty;
        }
        if (dto.GetFieldValue("IsHeadQuarters") != null)
        {
            // Flags are true only when the posted text equals "true" in any case. Any other text
            // gives false, and a missing field keeps the loaded value.
            data.IsHeadQuarters = dto.GetFieldValue("IsHeadQuarters").ToString().ToLower() == "true";
        }

        //公有云需要查询账套是否有权限操作以下三个属性
        if (this.isPublicCloud())
        {
            if (dto.GetFieldValue("IsWeb") != null)
            {
                data.IsWeb = dto.GetFieldValue("IsWeb").ToString().ToLower() == "true";
            }
            if (dto.GetFieldValue("IsMobile") != null)
            {
                data.IsMobile = dto.GetFieldValue("IsMobile").ToString().ToLower() == "true";
            }
            if (dto.GetFieldValue("IsDst") != null)
            {
                data.IsDst = dto.GetFieldValue("IsDst").ToString().ToLower() == "true";
            }
        }
        if (dto.GetFieldValue("IsRetail") != null)
        {
            data.IsRetail = dto.GetFieldValue("IsRetail").ToString().ToLower() == "true";
        }

        // These values are set on every conversion, so OrderNum is recomputed as the current
        // maximum plus one even when an existing group is modified or checked by
        // CheckHeadQuarters.
        data.IsSystem = false;
        data.ActorType = 1;
        data.OrderNum = gs.GetGroupMaxOrderNo() + 1;

        return data;
    }

    private UserDTO GetDTO(string id)
    {
        // Used by ConvertFromVoucher and by the name-change check in SaveCard.
        return gs.FindById(id);
    }
}
