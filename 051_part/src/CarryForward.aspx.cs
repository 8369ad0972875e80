/*
 * Drives the period carry-forward page: the user picks an existing account set and a closed
 * period, and the code starts an asynchronous service that carries that account into a new account
 * set, which starts at the following period. On first load, Page_Load fills the account dropdown,
 * then the account name, then the closed periods, then the next period; each step reads the
 * control value the previous step set. Account dropdown items carry a comma-joined Id
 * ("number,name,ID,dsName,cState"), and almost every method splits it and takes the dsName from
 * field 3. Several lookups temporarily point the user's DataSource at that dsName and then set it
 * back to "UFTSystem". The AjaxPro methods check disk space, validate, back up, start, poll and
 * cancel the carry-forward; progress is reported by the carry-forward service's stored state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections;
using System.Security.Cryptography;
using System.Transactions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using AjaxPro;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.VCache;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.VoucherInterface;
using Ufida.T.EAP.Voucher.WebComponent;
using Ufida.T.SM.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountInfo.Interface;
using Ufida.T.SM.CarryForward.DTO;
using Ufida.T.SM.CarryForward.Interface;
using Ufida.T.SM.Controls;
using Ufida.T.SM.DTO;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.SM.Login.UIP;
using Ufida.T.UIP.Base;
using Ufida.T.EAP.WebUtilities;
using Ufida.T.EAP.Cache.Interface;
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.UIP.ExceptionHandler;
using Ufida.T.EAP.WebControls;
using System.Security.Principal;
using Ufida.T.EAP.Login;
using Ufida.T.EAP.AccountUpdate;
using Ufida.T.SM.AccountOption.Interface;

using System.Runtime.Remoting.Messaging;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;
using AccountInfo = Ufida.T.EAP.CommonInterface.SystemManagement.AccountInfo;
using CallContext = System.Runtime.Remoting.Messaging.CallContext;
using ExceptionHandler = Ufida.T.UIP.Base.ExceptionHandler;
/// <summary>
/// 期间结转页面
/// </summary>
public class CommonPage_CarryForward_CarryForward : Ufida.T.EAP.BasePage, IRequiresSessionState
{
    #region 成员变量

    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lbAccountCode;
    /// <summary>
    /// Each item's Id is "cAcc_Num,cAcc_Name,ID,dsName,cState" and its Name is the number padded to
    /// three digits; the placeholder item used when no account exists has Id "0", which splits into
    /// one field, so the methods below return early on it.
    /// </summary>
    protected Ufida.T.EAP.WebControls.RefComboBox ddlAccountCode;
    protected System.Web.UI.WebControls.Label lbAccountName;
    protected System.Web.UI.WebControls.TextBox tbAccountName;
    /// <summary>
    /// Items are the terminal-processed periods of the selected account, with Id set to the period
    /// ID and Name formatted as "year.period", for example "2023.03".
    /// </summary>
    protected Ufida.T.EAP.WebControls.RefComboBox ddllbAccountCarryForwardPeriod;
    protected System.Web.UI.WebControls.Label lbNewAccountPeriod;
    /// <summary>
    /// Shows the period that follows the selected carry-forward period; it is the start period of
    /// the new account set.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox tdllbNewAccountPeriod;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected System.Web.UI.WebControls.TextBox tbNewAccountCode;
    protected System.Web.UI.WebControls.TextBox tbNewAccountName;
    /// <summary>
    /// The hidden fields mirror the radio options so the client can send a value even when the
    /// radio list is hidden; InitOption writes their fallback values.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlInputHidden HiddenCarryForwardDetailGL;
    protected System.Web.UI.WebControls.Label lblCarryForwardGL;
    protected System.Web.UI.WebControls.RadioButtonList rbtnCarryForwardGL;
    protected System.Web.UI.HtmlControls.HtmlTableRow trGL;
    protected System.Web.UI.HtmlControls.HtmlInputHidden HiddenCarryForwardDetailArap;
    protected System.Web.UI.HtmlControls.HtmlInputHidden HiddenIsLM;
    protected System.Web.UI.WebControls.Label lblCarryForwardArap;
    protected System.Web.UI.WebControls.RadioButtonList rbtnCarryForwardArap;
    protected System.Web.UI.HtmlControls.HtmlInputHidden HiddenSale;
    protected System.Web.UI.WebControls.CheckBox CheckBoxSale;
    protected System.Web.UI.HtmlControls.HtmlInputHidden HiddenStock;
    protected System.Web.UI.WebControls.CheckBox CheckBoxStock;
    protected System.Web.UI.WebControls.TextBox TextBoxMsg;
    protected System.Web.UI.WebControls.Label lab2;
    protected System.Web.UI.HtmlControls.HtmlGenericControl ProcessPanel;
    protected System.Web.UI.WebControls.Button ButtCancelCarryForward;
    protected System.Web.UI.WebControls.Button btnSave;
    protected System.Web.UI.WebControls.Button btnCancel;
    protected Ufida.T.EAP.WebControls.DropDownComboList DropDownComboList1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// 当前账套
    /// </summary>
    private IAccount account = (IAccount)ServiceFactory.getService();

    /// <summary>
    /// 操作备份账套的服务端接口
    /// </summary>
    private IBack backBe = (IBack)ServiceFactory.getService();

    /// <summary>
    /// 进行期间结转的服务端接口
    /// </summary>
    private IPeroidCarryForward peroidCarryForward = (IPeroidCarryForward)ServiceFactory.getService();

    /// <summary>
    /// 账套信息
    /// </summary>
    AccountInfo accInfo = (AccountInfo)ServiceFactory.getService();
    /// <summary>
    /// 账套选项
    /// </summary>
    private IAccountOptionService accOption = (IAccountOptionService)ServiceFactory.getService();
    /// <summary>
    /// 期间
    /// </summary>
    private IPeriodService period = (IPeriodService)ServiceFactory.getService();

    /// <summary>
    ///  皮肤路径
    /// </summary>
    protected string pSkinPath = "ufida";

    /// <summary>
    /// 结转状态
    /// </summary>
    public static string state = string.Empty;

    /// <summary>
    /// Signature takes a Paras argument and returns a bool.
    /// </summary>
    public delegate bool AsyncDelegateGetPage(Paras paras);
    #endregion

    #region
    /// <summary>
    /// Typed access to the current request's profile, cast to DefaultProfile.
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)HttpContext.Current.Profile;
        }
    }

    /// <summary>
    /// Returns the HttpApplication of the current request context.
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return HttpContext.Current.ApplicationInstance;
        }
    }
    #endregion

    #region 事件处理

    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender">触发对象</param>
    /// <param name="e">事件类</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {

            // The dropdown item lists are replaced on every request, postbacks included, so items
            // never pile up from an earlier binding.
            ddllbAccountCarryForwardPeriod.EnumItems = new List<EnumItem>();
            ddlAccountCode.EnumItems = new List<EnumItem>();

            // Both page loads and Ajax calls refuse to run without a logged-in user; the
            // SessionException is passed to the page exception handler below.
            UserInfo userInfo = (UserInfo)TPContext.Current.User;
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }

            if (TPContext.Current.Session["Skin"] != null)
            {
                this.pSkinPath = TPContext.Current.Session["Skin"].ToString();
            }

            // A negative Expires value makes the response already expired, so the browser does not
            // reuse a cached copy of the page.
            Response.Expires = -1;
            this.Header.Title = ResourceHelper.GetResourceValue("SysManage", "SysManage2234");
            // The order matters: SetNewAccountPeriod reads the period value that
            // BindAccountCarryForwardPeriod selects, and that method reads the account value
            // chosen by BindAccountCode.
            if (!this.IsPostBack)
            {
                BindAccountCode();
                SetAccountName();
                BindAccountCarryForwardPeriod();
                SetNewAccountPeriod();
                this.peroidCarryForward.ClearCarryForwordState(); //初始时清除期末结转状态，以免前次结转未清除影响此次操作 
                // Runs after the state is cleared; it enables the cancel button only when the
                // selected account's cState field is "0".
                SetCancelCarryForward();//设置是否能进行撤销期间结转的操作

            }
            // Registration happens on every request so the client-side proxies for the
            // [AjaxMethod] members below are always emitted.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(CommonPage_CarryForward_CarryForward));

            // The new account code textbox cannot accept more characters than the account code
            // length the account service reports.
            this.tbNewAccountCode.MaxLength = account.GetAccountCodeLength();

            this.InitOption();
        }
        catch (Exception ex)
        {
            ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }
    }

    /// <summary>
    /// Shows the GL and receivable/payable carry-forward options only when the matching modules are
    /// enabled, and loads the saved receivable/payable mode and the LM flag of the selected
    /// account. While it runs, the user's DataSource points at that account's dsName; at the end it
    /// is set back to "UFTSystem".
    /// </summary>
    private void InitOption()
    {
        UserInfo userInfo = (UserInfo)TPContext.Current.User;
        if (userInfo != null)
        {
            this.CheckBoxSale.Visible = false;
            this.CheckBoxStock.Visible = false;
            string item = this.ddlAccountCode.Value;
            // The placeholder Id "0" gives one field; in that case no account is selected and the
            // options stay as the markup defines them.
            string[] itemArr = item.Split(',');
            if (itemArr.Length == 1)
            {
                return;
            }

            // Switching DataSource makes the module-enable checks below read the selected account
            // rather than the system database.
            userInfo.DataSource = this.ddlAccountCode.Value.Split(',')[3];


            IFunctionEnable check = (IFunctionEnable)ServiceFactory.getService();
            this.lblCarryForwardGL.Visible = check.IsEnable("StdAccount") || check.IsEnable("Ledger");
            this.rbtnCarryForwardGL.Visible = check.IsEnable("StdAccount") || check.IsEnable("Ledger");
            if (!rbtnCarryForwardGL.Visible)
            {
                // When the GL option is hidden, "false" is submitted, so StartPeriodCarryForward
                // carries GL without detail.
                this.HiddenCarryForwardDetailGL.Value = "false";
            }
            AccInformationDTO dto = accOption.FindRowForAdmin(itemArr[3], "CarryForward_ArapMode");
            this.rbtnCarryForwardArap.SelectedValue = dto.Value;
            this.HiddenCarryForwardDetailArap.Value = dto.Value;
            this.lblCarryForwardArap.Visible = check.IsEnable("PS") || check.IsEnable("StdIERP");
            this.rbtnCarryForwardArap.Visible = check.IsEnable("PS") || check.IsEnable("StdIERP");
            if (!rbtnCarryForwardArap.Visible)
            {
                // When the receivable/payable option is hidden, "1" is forced, and
                // StartPeriodCarryForward turns "1" into true.
                this.HiddenCarryForwardDetailArap.Value = "1";
            }
            AccInformationDTO dtoLMMode = accOption.FindRowForAdmin(itemArr[3], "LM");
            // Any option value other than "1", or a missing option row, counts as not LM and gives
            // "0".
            if (dtoLMMode != null && dtoLMMode.Value == "1")
            {
                this.HiddenIsLM.Value = "1";
            }
            else
            {
                this.HiddenIsLM.Value = "0";
            }
            userInfo.DataSource = "UFTSystem";
        }
    }

    /// <summary>
    /// 获取状态，结转中，撤销结转中,结转成功，结转失败，这五种种状态的任意一种
    /// </summary>
    /// <returns>状态字符串</returns>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public string GetStateMessage()
    {
        // The version text is empty except for the two listed enterprise editions; it fills a
        // placeholder only in "AM" messages.
        string strVersionType = string.Empty;
        VersionTypeEnum version = ((UserInfo)TPContext.Current.User).VersionType;
        if (version == VersionTypeEnum.EnterpriseGovVersion)
        {
            strVersionType = base.GetGlobalResourceObject("SysManage", "SysManage_FunctionEnable_EG").ToString();
        }
        else if (version == VersionTypeEnum.EnterpriseZyxVersion)
        {
            strVersionType = base.GetGlobalResourceObject("SysManage", "SysManage_FunctionEnable_EZ").ToString();
        }
        CarryForwardStateInf infState = this.peroidCarryForward.GetCarryForwordState();
        // Only a message that contains "IsCarryForwarding" past its first character is treated as
        // a resource key and translated. The following else pairs with the inner "AM" test, not
        // with this one.
        if (infState.Message.IndexOf("IsCarryForwarding") > 0)
            if (infState.Message.IndexOf("AM") >= 0)
            {
                infState.Message = string.Format(GetResourceValue("UA", infState.Message), strVersionType);
            }
            else
            {
                infState.Message = GetResourceValue("UA", infState.Message);
            }
        // The client receives three comma-joined fields, "message,success,occurException", for
        // example "...,True,False", and has to split them.
        return infState.Message + "," + infState.Success.ToString() + "," + infState.OccurException.ToString() + "";
    }

    /// <summary>
    /// 由Javascript调用，将新建账套的中的状态改为“正常”
    /// </summary>
    /// <param name="accountCode">数据库名称</param>
    /// <returns>更新信息是否成功</returns>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public bool UpdateAccountStatus(string accountCode)
    {
        string versionNum = "";
        string dsName = string.Empty;
        // The service is resolved again, which replaces the instance held in the account field.
        this.account = (IAccount)ServiceFactory.getService();
        UFTable table = this.account.GetAccount(accountCode);
        // With no matching row the method returns false and changes nothing. Otherwise it updates
        // the status with the row's version number, then sets the carry-forward flag on the same
        // dsName.
        if (table != null && table.DataTable != null && table.DataTable.Rows.Count > 0)
        {
            versionNum = table.DataTable.Rows[0]["VersionNo"].ToString();
            dsName = table.DataTable.Rows[0]["dsName"].ToString();
            account.UpdateAccountStatus(dsName, versionNum);
            account.SetCarryForwardFlag(dsName);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 从资源文件中得到相应资源
    /// </summary>
    /// <param name="strResourceFileName">资源文件名</param>
    /// <param name="strKey">资源键</param>
    /// <returns>返回资源值</returns>
    public string GetResourceValue(string strResourceFileName, string strKey)
    {
        // An empty or null key gives an empty string without a lookup. A lookup failure goes to
        // the page exception handler and also gives an empty string.
        string strResourceValue = string.Empty;

        try
        {
            if (!string.IsNullOrEmpty(strKey))
            {
                strResourceValue = HttpContext.GetGlobalResourceObject(strResourceFileName, strKey).ToString();
            }
            else
            {
                strResourceValue = string.Empty;
            }
        }
        catch (Exception ex)
        {
            ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }

        return strResourceValue;
    }

    /// <summary>
    /// 设置新建账套的开始期间
    /// </summary>
    private void SetNewAccountPeriod()
    {
        // The text is cleared first, so every early return below leaves the period field empty.
        tdllbNewAccountPeriod.Text = string.Empty;
        //如果传来账套所有可结转期间为0，则说明未做过期末的账套作为原账套不能进行期间结转，直接返回即可
        if (ddllbAccountCarryForwardPeriod.EnumItems.Count == 0)
        {
            // With no closed period there is nothing to carry, so the proposed new account code is
            // cleared as well.
            tbNewAccountCode.Text = string.Empty;
            return;
        }

        string item = ddlAccountCode.Value;
        string[] itemArr = item.Split(',');
        if (itemArr.Length == 1)
        {
            return;
        }
        string dsName = (ddlAccountCode.Value).Split(',')[3];
        // The selected period ID is resolved to its DTO in the selected account's database, and
        // the following period is asked for. Year 2023 with period 12 would show as whatever year
        // and period that service returns, padded to two digits.
        PeriodDTO nextPeriodDto = period.GetNextPeriodInfo(dsName, period.FindDTOByID(dsName, ddllbAccountCarryForwardPeriod.Value));
        tdllbNewAccountPeriod.Text = nextPeriodDto.CurrentYear + "." + nextPeriodDto.CurrentPeriod.ToString().PadLeft(2, '0');
    }

    /// <summary>
    /// 绑定期间结转的后账套的可用结转期间.
    /// </summary>
    private void BindAccountCarryForwardPeriod()
    {
        // Field 3 of the account Id is the dsName. The single-field placeholder means no account,
        // and the period list is then left untouched.
        string item = ddlAccountCode.Value;
        string[] itemArr = item.Split(',');
        if (itemArr.Length == 1)
        {
            return;
        }
        // The list, value and text are reset so that a period from a previously selected account
        // cannot remain selected.
        this.ddllbAccountCarryForwardPeriod.EnumItems.Clear();
        this.ddllbAccountCarryForwardPeriod.Value = string.Empty;
        this.ddllbAccountCarryForwardPeriod.Text = string.Empty;
        string dbName = (ddlAccountCode.Value).Split(',')[3];
        UserInfo userInfo = (UserInfo)TPContext.Current.User;

        if (userInfo != null)
        {
            try
            {
                // The period service reads from the current DataSource, so it is pointed at the
                // account for the lookup; finally always restores "UFTSystem", even when the
                // lookup throws.
                userInfo.DataSource = dbName;
                //改用会计期间表
                IList<PeriodDTO> list = this.period.GetTerminalProcessedPeriods(dbName, GetPeriodType());
                foreach (PeriodDTO info in list)
                {
                    EnumItem it = new EnumItem();
                    string name = info.CurrentYear + "." + info.CurrentPeriod.ToString().PadLeft(2, '0');
                    it.Name = name;
                    it.Id = info.ID.ToString();
                    this.ddllbAccountCarryForwardPeriod.EnumItems.Add(it);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
            }
            finally
            {
                userInfo.DataSource = "UFTSystem";
            }
        }

        if (ddllbAccountCarryForwardPeriod.EnumItems.Count == 0)
        {
            // The alert is delayed 100 ms through setTimeout, and the save button is disabled only
            // by client-side attributes.
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), null, "setTimeout(\"TalertOnServer('" + ResourceHelper.GetResourceValue("SysManage", "SysManage2259") + "',5)\",100);", true);
            this.btnSave.Attributes.Add("disabled", "disabled");
            this.btnSave.Attributes.Add("className", "btn_disabled");
        }
        else
        {
            btnSave.Enabled = true;
            btnSave.Attributes.Add("className", "btn_normal");
            // The last item in the order the service returned becomes the default carry-forward
            // period.
            EnumItem curPeriod = this.ddllbAccountCarryForwardPeriod.EnumItems[ddllbAccountCarryForwardPeriod.EnumItems.Count - 1];
            ddllbAccountCarryForwardPeriod.Value = curPeriod.Id;
            this.ddllbAccountCarryForwardPeriod.Text = curPeriod.Name;


        }
    }

    /// <summary>
    /// Returns "FI" when any of StdAccount, Ledger, CS, Asset or Wages is enabled, and "Biz"
    /// otherwise. Both period lists use it, so they agree on the period type.
    /// </summary>
    private string GetPeriodType()
    {

        IFunctionEnable check = (IFunctionEnable)ServiceFactory.getService();
        if (check.IsEnable("StdAccount") || check.IsEnable("Ledger") || check.IsEnable("CS") || check.IsEnable("Asset") || check.IsEnable("Wages"))
        {
            return "FI";
        }
        return "Biz";
    }

    private void SetCancelCarryForward()
    {
        if (!string.IsNullOrEmpty(this.ddlAccountCode.Value))
        {

            string item = this.ddlAccountCode.Value;
            string[] itemArr = item.Split(',');
            // The fifth field (index 4) is cState; the cancel button is enabled only when it
            // equals "0".
            if (itemArr.Length >= 4)
            {
                string IsFinalCarryForward = itemArr[4];
                this.ButtCancelCarryForward.Enabled = IsFinalCarryForward == "0";
            }
        }
    }

    /// <summary>
    /// Copies the account name (field 1 of the selected Id) into the name textbox. Nothing changes
    /// when the list is empty or holds only the placeholder.
    /// </summary>
    void SetAccountName()
    {
        if (ddlAccountCode.EnumItems != null && ddlAccountCode.EnumItems.Count > 0)
        {
            string[] arrayTemp = ddlAccountCode.Value.Split(',');
            if (arrayTemp.Length > 1)
            {
                tbAccountName.Text = arrayTemp[1];
            }
        }

    }


    /// <summary>
    /// 绑定当前账号
    /// </summary>
    private void BindAccountCode()
    {
        #region 从服务端获取当前账号

        // Only the tenant's accounts for the installed version and the reported database server
        // version are listed.
        string tenantId = (TPContext.Current.User as UserInfo).TenantId;
        this.ddlAccountCode.EnumItems = new List<EnumItem>();
        VersionTypeEnum versionType = AccountManager.GetSetupVersion();
        string strVersion = Convert.ToString(versionType);

        string serverType = account.GetDBServerVersion();
        DataTable table = this.account.GetVersionAllAccount(strVersion, serverType, tenantId).DataTable;
        if (table.Rows.Count > 0)
        {
            // The query string value CurrentAccountNum picks the initially selected account. It is
            // compared with the raw cAcc_Num text, not the padded name.
            string currentCaccNum = HttpContext.Current.Request.QueryString["CurrentAccountNum"];
            foreach (DataRow row in table.Rows)
            {
                EnumItem it = new EnumItem();
                // The displayed name is the number padded to three digits, for example 7 becomes
                // "007". int.Parse throws if cAcc_Num is not numeric.
                it.Name = AddZero(int.Parse(row["cAcc_Num"].ToString()));
                it.Id = row["cAcc_Num"].ToString() + "," + row["cAcc_Name"].ToString() + "," + row["ID"].ToString() + "," + row["dsName"].ToString() + "," + row["cState"].ToString();
                this.ddlAccountCode.EnumItems.Add(it);
                //解决当System6.36+DECHRDS时，选择第二个账套做期末时，新账套的账套类型默认为GCNS
                if (row["cAcc_Num"].ToString() == currentCaccNum)
                {
                    ddlAccountCode.Value = it.Id;
                    ddlAccountCode.Text = it.Name;
                }
            }
            // In DECHRDS mode the new account number is the reserved one, and the textbox is
            // locked so it cannot be changed. Otherwise the lowest free number is proposed.
            if (IsDechRds())
            {
                tbNewAccountCode.Text = GetCurrentAccountNum();
                tbNewAccountCode.Enabled = false;
            }
            else
            {
                tbNewAccountCode.Text = GetAccountNum();
            }

        }
        else
        {
            // With no account rows, a placeholder item with Id "0" is added and "001" is proposed
            // as the first account code.
            EnumItem it = new EnumItem();
            it.Name = ResourceHelper.GetResourceValue("SysManage", "SysManage2260");
            it.Id = "0";
            this.ddlAccountCode.EnumItems.Add(it);
            tbNewAccountCode.Text = "001";
        }
        #endregion
    }

    /// <summary>
    /// 取DECHRDS预留的账套编号
    /// </summary>
    /// <returns>账套编号</returns>
    public string GetCurrentAccountNum()
    {
        // Returns the reserved account number, padded to three digits, that the reservation cached
        // for this session holds. It gives "000" when there is no cache service, no reservation,
        // or no usable value.
        int caccNum = 0;
        string sessionId = string.Empty;
        // Without an HTTP session the session id comes from the call context slot "c_u_i_d", so
        // this also works outside a normal page request.
        if (TPContext.Current.Session == null)
        {
            sessionId = CallContext.GetData("c_u_i_d").ToString();
        }
        else
        {
            sessionId = TPContext.Current.User.SessionID;
        }
        string key = sessionId + "_ReserveDechAccounts";
        ICacheService cache = ServiceFactory.getService() as ICacheService;
        if (cache != null)
        {
            // The reservation is stored per session under "<sessionId>_ReserveDechAccounts" in the
            // session-level cache.
            Dictionary<string, string> InfoDict = cache.Get(key, DataType.String, CacheLevel.SessionCache) as Dictionary<string, string>;
            if (InfoDict.ContainsKey("accountId"))
            {
                //表明此时新建账套时导入备份数据，取备份的账套编号，而不是取备份的账套在Tenant库下的编号
                if ((InfoDict["accountId"] != null) && (!string.IsNullOrWhiteSpace(InfoDict["accountId"].ToString())))
                {
                    //原账套的dsName
                    string dsName = InfoDict["dsName"];
                    IAccount accountService = (IAccount)ServiceFactory.getService();
                    AccountStruct accountInfo = accountService.GetAccountByDSName(dsName);
                    // When a backup is being imported, the number is the one the source account
                    // (found by its dsName) already has, not a new one.
                    caccNum = accountInfo.AccountNum;
                }
                //“accountId”为空，表明此时新建账套时选择空账套，取预留的账套编号
                else if (InfoDict["caccNum"] != null && (!string.IsNullOrWhiteSpace(InfoDict["caccNum"].ToString())))
                {
                    caccNum = int.Parse(InfoDict["caccNum"].ToString());
                }
                // When accountId is blank and caccNum is empty too, caccNum stays 0, and the
                // method returns "000".
                return AddZero(caccNum);
            }
            return "000";
        }
        return "000";
    }

    /// <summary>
    /// 得到账套号
    /// </summary>
    /// <returns>返回账套号</returns>
    private string GetAccountNum()
    {
        // Returns the lowest number after the first unbroken run starting at 1; this relies on the
        // rows arriving in ascending cAcc_Num order.
        DataTable dt = account.GetExistAccount().DataTable;
        string num = "001";
        if (dt.Rows.Count > 0)
        {
            int begin = 0;
            int end = 0;
            foreach (DataRow dr in dt.Rows)
            {
                end = Convert.ToInt32(dr["cAcc_Num"]);
                // begin starts at 0, so existing numbers 1,2,4 stop at 4 and give "003". If the
                // first number is 2, it stops at once and gives "001".
                if ((end - begin) != 1)
                {
                    break;
                }
                begin = end;
            }

            num = AddZero(begin + 1);

        }
        return num;
    }

    /// <summary>
    /// 得到账套号
    /// </summary>
    /// <param name="items">items</param>
    /// <returns>返回账套号</returns>
    private string GetAccountNum(IList<EnumItem> items)
    {
        // Same first-gap search, over item names such as "001", which Convert.ToInt32 reads as 1.
        // An empty list gives "001".
        string num = "001";
        if (items.Count > 0)
        {
            int begin = 0;
            int end = 0;
            foreach (EnumItem dr in items)
            {
                end = Convert.ToInt32(dr.Name);
                if ((end - begin) != 1)
                {
                    break;
                }
                begin = end;
            }

            num = AddZero(begin + 1);

        }
        return num;

    }

    /// <summary>
    /// 账套选择变更事件
    /// </summary>
    private void ddlAccountCode_SelectedIndexChanged()//上次调用会导致不必要重复调用
    {
        // Refreshes the dependent fields in the same order as the first page load, because each
        // step reads values the previous one set.
        this.SetAccountName();
        this.BindAccountCarryForwardPeriod(); /**重新获取可用结转期间*/
        this.SetNewAccountPeriod();/**重新设置结转后的期间*/
        this.SetCancelCarryForward();
    }

    /// <summary>
    /// 当账套编号不足3位时候，在前面添0直至加足3位，如“1”补为“001”
    /// </summary>
    /// <param name="Num">账套编号原始值</param>
    /// <returns>不足3位时返回补足至3位后的账套编号，否则返回原值</returns>
    private string AddZero(int Num)
    {
        // Pads only 0 to 99 up to three digits, so 5 gives "005" and 42 gives "042". Numbers of
        // 100 or more and negative numbers come back unchanged, for example 1234 gives "1234" and
        // -5 gives "-5".
        string strNewNum = Num.ToString();
        if (Num >= 0 && Num <= 9)
        {
            strNewNum = "00" + Num.ToString();
        }
        else if (Num >= 10 && Num <= 99)
        {
            strNewNum = "0" + Num.ToString();
        }
        return strNewNum;

    }
    /// <summary>
    /// 判断是否为2008标准版的DECHRDS
    /// </summary>
    /// <returns></returns>
    [AjaxMethod]
    public bool IsDechRds()
    {
        // Delegates the DECHRDS check to the account service; the page uses the answer to pick the
        // reserved-account paths.
        IAccountService accountService = ServiceFactory.getService() as IAccountService;
        return accountService.IsDechRds();
    }

    /// <summary>
    /// javascript调用的期间结转后台调用方法
    /// </summary>
    /// <param name="accountCode">原账套的下拉列表项</param>
    /// <param name="newAccountCode">新账套编码</param>
    /// <param name="newAccountName">新账套名称</param>
    /// <param name="periodID">结转期间ID</param>
    /// <param name="cDetailSettle">是否结转明细往来</param>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public void StartPeriodCarryForward(string accountCode, string newAccountCode, string newAccountName, string periodID, string cfDetailGL, string cfDetailArap, string hiddenSale, string hiddenStock)
    {
        // Starts the carry-forward of the chosen account into a new account set on an asynchronous
        // service instance. Errors are logged, an alert script that closes the window is
        // registered, and the error is rethrown to the Ajax caller.
        UIPLogManager.Log("期间结转--开始进行结转");
        UserInfo userInfo = (UserInfo)TPContext.Current.User;
        if (!userInfo.IsLogin)
        {
            throw new SessionException();
        }
        try
        {
            UIPLogManager.Log("期间结转--结转前后账套信息准备");
            // accountCode is the full dropdown Id; the single-field placeholder makes the call
            // return without doing anything.
            string[] itemArr = accountCode.Split(',');
            if (itemArr.Length == 1)
            {
                return;
            }
            string dsName = itemArr[3];
            AccountStruct OriginalAccount = new AccountStruct();
            OriginalAccount.AccountNum = int.Parse(itemArr[0]);
            OriginalAccount.AccountName = accountCode.Split(',')[1];
            // The closed periods are checked again on the server, so a client that skipped the
            // page-load check still cannot carry an account that has none.
            if (this.GetAccountCarryForwardPeriod(dsName).Length == 0)
            {
                //期末不存在或未期末，原账套的账期不能结转，提示先做期末后再进行期间结转
                throw new Exception("未进行过期末处理，不能进行期间结转");
            }
            AccountStruct NewAccount = new AccountStruct();
            NewAccount.AccountNum = int.Parse(newAccountCode);
            // Single quotes are doubled, so the name O'Neil is passed on as O''Neil.
            NewAccount.AccountName = newAccountName.Trim().Replace("'", "''");
            IBuildInfo buildProduct = ServiceFactory.getService() as IBuildInfo;
            // The new account records the product version of the running build.
            string versionNum = buildProduct.GetProductBuildInfo().ProductVersion;
            NewAccount.VersionNum = versionNum;
            //根据期间结转的设置来预设结转后账套的参数保留或创建新账套的预留参数
            if (IsDechRds())
            {
                string sessionId = string.Empty;
                if (TPContext.Current.Session == null)
                {
                    sessionId = CallContext.GetData("c_u_i_d").ToString();
                }
                else
                {
                    sessionId = TPContext.Current.User.SessionID;
                }
                // The reserved account is looked up with the same session key that
                // GetCurrentAccountNum and Close use.
                string key = sessionId + "_ReserveDechAccounts";//获得预留账套的账套信息,当新建账套时导入备份数据时会有值
                ICacheService cache = ServiceFactory.getService() as ICacheService;
                Dictionary<string, string> InfoDict = cache.Get(key, DataType.String, CacheLevel.SessionCache) as Dictionary<string, string>;
                // When a reservation exists, the new account reuses its account ID and dsName.
                if (InfoDict.ContainsKey("accountId"))
                {
                    NewAccount.AccountID = InfoDict["accountId"];
                    NewAccount.DsName = InfoDict["dsName"];
                }
            }
            //构造原始账套期间
            Ufida.T.EAP.DataStruct.Context.PeriodDTO originalTerminalPeriod = accInfo.getChildDto(period.FindDTOByID(dsName, periodID));
            originalTerminalPeriod.CAccID = itemArr[2];
            //构造期间结转后账套期间
            Ufida.T.EAP.DataStruct.Context.PeriodDTO newTerminalPeriod = accInfo.getChildDto(period.GetNextPeriodInfo(dsName, originalTerminalPeriod));
            // The current Windows identity, with full token access, is handed to the service.
            WindowsIdentity id = WindowsIdentity.GetCurrent(TokenAccessLevels.AllAccess);

            //调用期间结转的服务接口进行期间的结转
            IPeroidCarryForward ayncPcfService = (IPeroidCarryForward)ServiceFactory.getAyncService(null);

            // cfDetailGL must be "true" or "false" (case-insensitive); any other text throws
            // FormatException, which is logged and rethrown. For receivables and payables only "1"
            // means true.
            bool cfDetailGLBool = Convert.ToBoolean(cfDetailGL);
            bool cfDetailArapBool = cfDetailArap == "1";

            // The chosen receivable/payable mode is saved as an account option before the
            // carry-forward starts; a failed save stops the operation with an exception.
            AccInformationDTO dtoArapMode = accOption.FindRowForAdmin(dsName, "CarryForward_ArapMode");
            dtoArapMode.Value = cfDetailArap;
            if (!accOption.UpdateForAdmin(dsName, dtoArapMode))
            {
                throw new Exception("往来核销结转方式更新失败");
            }

            string accountHost = AccountManager.GetHostAndPort();
            //结转前后账套参数保留
            UIPLogManager.Log("期间结转--开始调用结转服务接口ayncPcfService.PeroidCarryForward");
            // The service reports its state through the static state field, which every instance
            // of this page class shares.
            ayncPcfService.PeroidCarryForward(OriginalAccount, originalTerminalPeriod, NewAccount, newTerminalPeriod, out state
                , cfDetailGLBool, cfDetailArapBool, Convert.ToBoolean(hiddenSale), Convert.ToBoolean(hiddenStock),
                    true, GetBackPath(), id, accountHost);
        }
        catch (Exception ex)
        {
            UIPLogManager.Log("期间结转--结转失败\n\t错误原因：" + ex.Message);
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), null, "TalertOnServer('" + ResourceHelper.GetResourceValue("SysManage", "SysManage2261") + ex.Message + "',5);window.close();", true);
            throw;
        }

    }

    /// <summary>
    /// Returns AccountManager.GPath, unless the first row of the backup config says the database is
    /// not local; then it returns the data path of the configured remote DatabaseServer.
    /// </summary>
    private string GetBackPath()
    {
        string path = AccountManager.GPath;
        DataTable sqlCon = new DataTable();
        sqlCon = backBe.GetConfigTable();
        bool isLocal = true;
        if (sqlCon.Rows.Count > 0)
        {
            isLocal = System.Convert.ToBoolean(sqlCon.Rows[0]["IsLocal"]);
            if (!isLocal)
            {
                string dbServer = System.Convert.ToString(sqlCon.Rows[0]["DatabaseServer"]);
                IAccount devCon = ServiceFactory.getService() as IAccount;
                path = devCon.GetRemoteDBDataPath(dbServer);

            }
        }
        return path;
    }

    /// <summary>
    /// //创建新账套时检查输入的账套编号是否已经存在
    /// </summary>
    /// <param name="AccountNum">账套编号</param>
    /// <returns>如果账套存在，则返回true,否则返回false</returns>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public bool CheckAccountNum(string AccountNum)
    {
        // Returns true when the number is already taken for the installed version.
        VersionTypeEnum versionType = AccountManager.GetSetupVersion();
        string strVersion = Convert.ToString(versionType);
        return account.CheckIfExistAccount(AccountNum, strVersion);

    }

    /// <summary>
    /// 检查本地磁盘是否满足操作所需空间
    /// </summary>
    /// <param name="strOrinalAccount">原账套信息字符串，包括账套编号和账套名称</param>
    /// <param name="strOrinalAccountPeriod">原账套期间字符串</param>
    /// <returns>满足空间需求返回true,默认返回false</returns>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public bool CheckDiskSpace(string strOrinalAccount, string strOrinalAccountPeriod)
    {
        AccountStruct OriginalAccount = new AccountStruct();
        // strOrinalAccount holds at least "number,name". The period string must look like
        // "2023.05", which gives IYear 2023 and IID 5.
        OriginalAccount.AccountNum = int.Parse((strOrinalAccount.Split(','))[0]);
        OriginalAccount.AccountName = (strOrinalAccount.Split(','))[1];
        string[] strPeriodArr = strOrinalAccountPeriod.Split('.');
        int nYear = int.Parse(strPeriodArr[0]);
        int nPeriod = int.Parse(strPeriodArr[1]);
        // Only the year and period number are set on the DTO; the disk check gets no other period
        // fields.
        Ufida.T.EAP.DataStruct.Context.PeriodDTO originalTerminalPeriod = new Ufida.T.EAP.DataStruct.Context.PeriodDTO();
        originalTerminalPeriod.IYear = nYear;
        originalTerminalPeriod.IID = nPeriod;
        ICarryForward carryForwardService = ServiceFactory.getService() as ICarryForward;
        return carryForwardService.CheckDiskSpace(OriginalAccount, originalTerminalPeriod);
    }

    /// <summary>
    /// 校验账套是否可以做期间结转
    /// </summary>
    /// <param name="strOrinalAccount">原账套信息字符串，包括账套编号和账套名称</param>
    /// <param name="strOrinalAccountPeriod">原账套期间字符串</param>
    /// <returns>校验通过返回true,默认返回false</returns>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public bool PeroidValidate(string strOrinalAccount, string strOrinalAccountPeriod)
    {
        // Same parsing as CheckDiskSpace; the result is the carry-forward service's validation of
        // the account and period.
        AccountStruct OriginalAccount = new AccountStruct();
        OriginalAccount.AccountNum = int.Parse((strOrinalAccount.Split(','))[0]);
        OriginalAccount.AccountName = (strOrinalAccount.Split(','))[1];
        string[] strPeriodArr = strOrinalAccountPeriod.Split('.');
        int nYear = int.Parse(strPeriodArr[0]);
        int nPeriod = int.Parse(strPeriodArr[1]);
        Ufida.T.EAP.DataStruct.Context.PeriodDTO originalTerminalPeriod = new Ufida.T.EAP.DataStruct.Context.PeriodDTO();
        originalTerminalPeriod.IYear = nYear;
        originalTerminalPeriod.IID = nPeriod;
        if (!peroidCarryForward.PeroidValidate(OriginalAccount, originalTerminalPeriod))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 在服务端是否互斥
    /// </summary>
    /// <returns>返回服务端是否互斥边的提示</returns>
    [AjaxMethod]
    public string CheckMutex(string url, string accNum, string functionTag)
    {
        // Returns an empty string when registering the function succeeds; otherwise it returns the
        // mutex message, or the message of any other exception, for the client to show.
        IMutex mutex = ServiceFactory.getService() as IMutex;
        try
        {
            mutex.RegisterFunction(url, accNum, functionTag);
        }
        catch (MutexException mutexException)
        {
            return mutexException.MutexMessage;
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
        return "";
    }

    /// <summary>
    /// 退出功能时去掉当前账套的联查
    /// </summary>
    /// <param name="url">当前url</param>
    /// <param name="accNum">当前账套号</param>
    /// <param name="functionTag">功能标识名</param>
    [AjaxMethod]
    public void LogOutFunction(string url, string accNum, string functionTag)
    {
        // Removes the registration made by CheckMutex; nothing happens when the mutex service
        // cannot be resolved.
        IMutex mutex = ServiceFactory.getService() as IMutex;
        if (mutex != null)
            mutex.LogoutFunction(url, accNum, functionTag);
    }

    /// <summary>
    /// 是否已经期末
    /// </summary>
    /// <param name="accNum">账套号</param>
    /// <returns>返回值</returns>
    [AjaxMethod]
    public bool IsCarryPerioded(string accNum)
    {
        // Gives false when there is no current user; otherwise it checks the account by the user's
        // version type and the parsed account number.
        IAccount account = (IAccount)ServiceFactory.getService();
        bool isCarryPerioded = false;
        UserInfo userInfo = (UserInfo)TPContext.Current.User;
        if (userInfo == null)
        {
            return isCarryPerioded;
        }
        string versionType = Convert.ToString(userInfo.VersionType);
        isCarryPerioded = account.IsCarryPerioded(versionType, Convert.ToInt32(accNum));
        return isCarryPerioded;
    }

    /// <summary>
    /// 验证能否撤销期间结转
    /// </summary>
    /// <param name="accountInfo"> 结转账套信息</param>
    [AjaxMethod]
    public bool ValidateCancelCarryForward(string accountInfo)
    {
        // The Id needs at least four fields (number, name, ID, dsName); the call then returns
        // whatever UnPeroidCarryForward returns, and the result is also written to the shared
        // state field.
        string[] itemArr = accountInfo.Split(',');
        if (itemArr.Length < 1)
        {
            return false;
        }
        //撤销期间结转：
        //1.新建账套自动设置为不可撤销
        //2.新建时选择生成的账套设置为可撤销
        AccountStruct account = new AccountStruct();
        account.AccountNum = int.Parse(itemArr[0]);
        account.AccountName = itemArr[1];
        account.AccountID = itemArr[2];
        account.DsName = itemArr[3];
        return peroidCarryForward.UnPeroidCarryForward(account, out state);
    }

    /// <summary>
    /// 备份账套
    /// </summary>
    /// <param name="AccNum">账套编号</param>
    /// <param name="AccName">账套名称</param>
    /// <returns>如果备份账套同时展现正在进行备份，则返回true，否则返回false</returns>
    [AjaxMethod]
    public bool BackAccount(string AccNum, string AccName, string backPath)
    {
        // Backs up the account database before the carry-forward and records the backup. Path
        // separators are rejected in the number and name so the file name stays inside the backup
        // directory.
        UIPLogManager.Log("期间结转--开始备份账套：" + System.DateTime.Now.ToShortTimeString());
        UserInfo userInfo = (UserInfo)TPContext.Current.User;
        if (!userInfo.IsLogin)
        {
            throw new SessionException();
        }
        IBack accountBack = (IBack)ServiceFactory.getService();
        // When no path is given, the default is AccountManager.GPath, or the UNC path
        // \\server\Data\ when the configured database server is remote.
        if (backPath == null)
        {
            backPath = AccountManager.GPath;

            DataTable sqlCon = new DataTable();
            sqlCon = accountBack.GetConfigTable();
            bool isLocal = true;
            if (sqlCon.Rows.Count > 0)
            {
                isLocal = Convert.ToBoolean(sqlCon.Rows[0]["IsLocal"]);
                if (!isLocal)
                {
                    string dbServer = Convert.ToString(sqlCon.Rows[0]["DatabaseServer"]);
                    backPath = @"\\" + dbServer + @"\Data\";
                }
            }
        }
        // A 14-digit timestamp makes each backup name unique, for example "001" + "Demo" + the
        // timestamp.
        string tempTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
        //备份文件名由账套编号和名称组成，须留在备份目录内
        if ((AccNum + AccName).IndexOfAny(new char[] { '\\', '/' }) >= 0)
        {
            throw new ArgumentException("账套编号和名称不能包含路径分隔符");
        }
        // A backslash is added only when it is missing, so "D:\Back" and "D:\Back\" both give
        // "D:\Back\001Demo" followed by the timestamp.
        string databasePath = (backPath.EndsWith(@"\") ? backPath : backPath + @"\") + AccNum + AccName + tempTime;
        string backDialogTitle = AccNum + AccName + tempTime;

        AccountManager accountManager = new AccountManager();

        string dsName = accountManager.GetDsName(AccNum);
        // The backup time is taken before the backup runs, so the recorded time is when the backup
        // started.
        DateTime backupTime = DateTime.Now;

        UIPLogManager.Log("期间结转--开始备份账套");
        string accountHost = AccountManager.GetHostAndPort();
        // Both services are bound to the account host and port from AccountManager, and the
        // version-update service gets the current user first.
        IVersionUpdate devCon = (IVersionUpdate)ServiceFactory.getService(new CallParas(accountHost));
        devCon.SetUserInfo((UserInfo)TPContext.Current.User);
        IBack accountBackAyn = (IBack)ServiceFactory.getService(new CallParas(accountHost));
        try
        {
            accountBackAyn.BackupDatabaseWithImpersonation(dsName,
                                                             databasePath,
                                                             backDialogTitle
                                                           , "");
        }
        catch (PlatformException e)
        {
            // A PlatformException is turned into a plain Exception whose message is the resource
            // text for its error code.
            throw new Exception(ResourceHelper.GetResourceValue("Account", e.ErrorCode));
        }
        catch (Exception ex)
        {
            throw ex;
        }

        UIPLogManager.Log("期间结转--插入备份账套信息");
        // The backup is recorded only after the backup call returned without an exception.
        accountBack.InsertBackup(dsName, backupTime, AccName, backDialogTitle, backPath, "abc", 1);
        return true;
    }

    /// <summary>
    /// 处理账套表账套数量为1时，期末结转后能否看到构建参数
    /// </summary>
    /// <param name="dsName">账套名称</param>
    /// <returns>返回账套表是否有多个账套，有是返回1，没有返回0</returns>
    [AjaxMethod]
    public bool IsMultiAccount(string dsName)
    {
        // A blank dsName asks for the system-level "MultiAccountingOrgan" option; any other dsName
        // asks for that account's option. Only the value "1" gives true.
        IAccountOptionService service = ServiceFactory.getService() as IAccountOptionService;
        string strResult = "";
        if (string.IsNullOrWhiteSpace(dsName))
        {
            strResult = service.GetAccountInfo("SYS", "MultiAccountingOrgan").Value;
        }
        else
        {
            strResult = service.GetAccountInfoByName(dsName, "MultiAccountingOrgan").Value;
        }
        if (strResult == "1")
        {
            //表示有多个账套
            return true;

        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 返回原账套可结转期间
    /// </summary>
    /// <returns>可结转期间</returns>
    [AjaxMethod]
    public EnumItem[] GetAccountCarryForwardPeriod(string dsName)
    {
        // Returns the same "year.period" items as BindAccountCarryForwardPeriod, as an array. If
        // the lookup fails, the error goes to the page handler and the items collected so far are
        // returned, possibly none.
        List<EnumItem> items = new List<EnumItem>();
        UserInfo userInfo = (UserInfo)TPContext.Current.User;
        if (userInfo != null)
        {
            try
            {
                // DataSource is redirected for the lookup, and finally always restores
                // "UFTSystem".
                userInfo.DataSource = dsName;

                //改用会计期间表
                IList<PeriodDTO> list = this.period.GetTerminalProcessedPeriods(dsName, GetPeriodType());
                foreach (PeriodDTO info in list)
                {
                    EnumItem it = new EnumItem();
                    string name = info.CurrentYear + "." + info.CurrentPeriod.ToString().PadLeft(2, '0');
                    it.Name = name;
                    it.Id = info.ID.ToString();
                    items.Add(it);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
            }
            finally
            {
                userInfo.DataSource = "UFTSystem";
            }
        }
        return items.ToArray();
    }

    /// <summary>
    /// 计算新账套的开始期间并返回
    /// </summary>
    /// <param name="AccountCarryForwardPeriod">旧账套结转后的结束期间</param>
    /// <returns>账套的结转后的开始期间</returns>
    [AjaxMethod]
    public string GetNewAccountPeriod(string dsName, string AccountCarryForwardPeriod)
    {
        string newPeriod = string.Empty;
        // AccountCarryForwardPeriod is a period ID, not a "year.period" string. The result is the
        // next period formatted as "year.period", for example "2024.01".
        PeriodDTO nextPeriodDto = period.GetNextPeriodInfo(dsName, period.FindDTOByID(dsName, AccountCarryForwardPeriod));
        newPeriod = nextPeriodDto.CurrentYear + "." + nextPeriodDto.CurrentPeriod.ToString().PadLeft(2, '0');
        return newPeriod;
    }

    /// <summary>
    /// 判断当前账套个数是否已经达到最大账套数
    /// </summary>
    /// <returns>如果不能新建账套，返回</returns>
    [AjaxMethod]
    public bool IsAccountExcessive()
    {
        IAccountService service = ServiceFactory.getService() as IAccountService;
        // Delegates to the account service, passing false, to check whether the account limit has
        // been reached.
        return service.IsAccountExcessive(false);
    }

    /// <summary>
    /// 为期间结转创建的账套失败时，进行账套删除
    /// </summary>
    /// <param name="isError">是否出错</param>
    [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public void Close(bool isError)
    {
        // Outside DECHRDS mode nothing is done. Otherwise the account reserved for this session is
        // looked up by its cached dsName and passed to DeleteAccountInfo, with !isError as the
        // last argument.
        if (IsDechRds())
        {
            IAccount account = (IAccount)ServiceFactory.getService();
            IAccountService accountService = (IAccountService)ServiceFactory.getService();

            string sessionId = string.Empty;
            if (TPContext.Current.Session == null)
            {
                sessionId = CallContext.GetData("c_u_i_d").ToString();
            }
            else
            {
                sessionId = TPContext.Current.User.SessionID;
            }
            string key = sessionId + "_ReserveDechAccounts";
            ICacheService cache = ServiceFactory.getService() as ICacheService;
            Dictionary<string, string> InfoDict = cache.Get(key, DataType.String, CacheLevel.SessionCache) as Dictionary<string, string>;
            // Without an accountId in the cached reservation, no account is deleted.
            if (InfoDict.ContainsKey("accountId"))
            {
                AccountStruct accountInfo = account.GetAccountByDSName(InfoDict["dsName"]);
                accountService.DeleteAccountInfo(accountInfo, null, true, !isError);
            }
        }
    }
    #endregion
}
