/*
 * Restores an account set from a backup and reports the result to the browser by writing a script
 * into Label4. Page_Load binds the local backup and cloud backup grids and the account dropdown,
 * and registers non-admin users with the mutex service. On postback, RestoreAccountChoose picks
 * one of four sources from the posted hiddenType field: a backup record, a cloud download, an
 * uploaded zip, or a file path on the database server. Each source restores through the IBack
 * service, then creates or updates the account record and runs the post-restore hooks
 * (AfterRestore, AddMultiCompanyClass). The restore paths share accInfo and the
 * _restoreSuccess/_account* fields, which RestoreAccountChoose reads afterwards to decide on an
 * automatic backup plan. A set of session keys carries a pending upload across a confirm round
 * trip when the backup's account number already exists, and the Ajax methods expose checks and
 * cleanup to the client script.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using DotNetDataGrid;
using Ufida.T.Account.Server.DTO;
using Ufida.T.Account.Server.BSL;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.CommonInterface;
using Ufida.T.EAP.Utils.Logger;
using Ufida.T.EAP;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.AccountUpdate;
using Ufida.T.EAP.Login;
using System.Management;
using AjaxPro;
using Ufida.T.SM.UIP;
using Ufida.T.EAP.CommonAspx;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.EAP.DataStruct.UIP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.Update.Interface;
using Ufida.T.SM.CommonInterface;
using Lanmeria.TP.EAP.Cloud.Interface;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.Interface.MultiCompany;
using Ufida.T.EAP.AppStore.Interface;
using Ufida.T.EAP.GZQ.Interface;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.EAP.WebControls.Grid;
using Aop = Ufida.T.EAP.Aop;
using EAP = Ufida.T.EAP;

/// <summary>
/// 主体模块---BackUp_RestoreChoose.aspx的类；
/// </summary>
[AjaxNamespace("RestoreChoose")]
public partial class RestoreChoose : BasePage, IRequiresSessionState
{
    #region 消息变量
    /// <summary>
    /// These fields start out holding resource keys, and ReadResources replaces them with localized
    /// text on every request. Several restore paths later append the SetUserRule text to
    /// restorationSuccess, so its value can change during a request.
    /// </summary>
    private string restorationSuccess = "RestorationSuccess";
    private string choiceRestorationFile = "ChoiceRestorationFile";
    private string noIdentifyFailed = "NoIdentifyFailed";
    private string fileNoExistFailed = "FileNoExistFailed";
    //没有专属恢复权限的提示值
    private string noDedicatedRestore = "NoDedicatedRestore";

    #region "恢复成功后，如果用户设置了默认规则，前端会有提示说已启用规则"
    /// <summary>
    /// Used instead of restorationSuccess when ICSPService.CheckAccountHasOrg reports that the
    /// restored account has an organization; it is filled in by ReadResources.
    /// </summary>
    private string restorationSuccessCsp = string.Empty;
    #endregion
    #endregion

    /// <summary>
    /// IAccount的对象;
    /// </summary>
    private IAccount AccountServer = (IAccount)(Aop.ServiceFactory.getService());
    /// <summary>
    /// Computed once when the page object is built; only the BackService getter uses it, and only
    /// when IsLocal() is true.
    /// </summary>
    string hostAndPort = AccountManager.GetHostAndPort();
    /// <summary>
    /// IBackUpAccount的对象;
    /// </summary>
    private IBack BackService
    {
        // The service is created lazily on first use and then cached in backService for the rest
        // of this page instance. IsLocal() reads the configuration through its own separate IBack
        // instance, so the first access makes an extra service call.
        get
        {
            if (backService == null)
            {
                if (IsLocal())
                {
                    // In local mode the service is created with call parameters built from
                    // hostAndPort; otherwise the default factory call is used.
                    backService = (IBack)(Aop.ServiceFactory.getService(new EAP.Aop.CallParas(hostAndPort)));
                }
                else
                {
                    backService = (IBack)(Aop.ServiceFactory.getService());
                }
            }
            return backService;
        }
    }

    /// <summary>
    /// IUpdate对象;
    /// </summary>
    private IUpdate accountUpdate = Aop.ServiceFactory.getService() as IUpdate;

    /// <summary>
    /// Backing field for BackService; it stays null until the property is first read.
    /// </summary>
    private IBack backService;
    /// <summary>
    /// IOperationLogService对象;
    /// </summary>
    private IOperationLogService oprtLog = (IOperationLogService)Aop.ServiceFactory.getService();
    /// <summary>
    /// Used only in the upload restore paths, to restore the extra data of a backup that carries a
    /// CCBackupId and to get back the name/value pairs written into the account information
    /// afterwards.
    /// </summary>
    private ISMRetailAccountService _sMRetailAccountService = (ISMRetailAccountService)Aop.ServiceFactory.getService();
    /// <summary>
    /// Exposes the current context's profile cast to DefaultProfile; the result is null if the
    /// profile is of another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return Context.Profile as System.Web.Profile.DefaultProfile; }
    }

    /// <summary>
    /// Returns the HttpApplication that serves the current request.
    /// </summary>
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    #region 页面内部信息
    #region 静态信息
    /// <summary>
    /// This function tag is used for every mutex register and logout on this page, and it is also
    /// the menu code written to the operation log after a non-admin restore.
    /// </summary>
    string MenuCode = "SYS0104";
    /// <summary>
    /// This is only a default: Page_Load overwrites it with Request.RawUrl. It is passed to
    /// ClearMutexAsClose and HTML-encoded into the onbeforeunload script.
    /// </summary>
    string RequestUrl = "SM/BackUpRestore/RestoreChoose.aspx#800:400";
    string theme = "Ufida";
    /// <summary>
    /// A fixed mutex key. CheckMutex, LogOutFunction and both ClearMutexAsClose overloads use it in
    /// place of the url argument their callers pass.
    /// </summary>
    string curMutexUrl = "/SM/BackUpRestore/RestoreChoose.aspx?taskID=%u6062%u590D%u8D26%u5957";
    /// <summary>
    /// Set in Page_Load to a user help page or an admin help page, depending on
    /// CurrentUser.IsAdmin.
    /// </summary>
    public string helpLink = string.Empty;
    #endregion

    #region 动态信息
    /// <summary>
    /// 默认账套号；
    /// </summary>
    private string _defaultAccNum { get; set; }
    #endregion
    #endregion
    #region 计算属性
    /// <summary>
    /// 当前登录用户；
    /// </summary>
    private UserInfo CurrentUser
    {
        // Each read goes back to the request context, so later changes to the user object (for
        // example by AfterRestore) are seen. A user whose IsLogin is false causes a logged
        // SessionException, which stops any caller.
        get
        {
            UserInfo currentUser = TPContext.Current.User as UserInfo;

            if (!currentUser.IsLogin)
            {
                UIPLogManager.Log("上下文UserInfo为空，请重新登陆。");
                throw new SessionException();
            }

            return currentUser;
        }
    }
    /// <summary>
    /// The skin stored in the session wins. Without one, the page falls back to the theme field.
    /// </summary>
    public override string Theme
    {
        get
        {
            if (TPContext.Current.Session["Skin"] != null)
            {
                return TPContext.Current.Session["Skin"].ToString();
            }
            else
            {
                return theme;
            }
        }
    }
    #endregion

    /// <summary>
    /// 恢复成功标识；
    /// </summary>
    private string _accountNum,_accountName;
    /// <summary>
    /// Set to true only by a restore path that finished without throwing; RestoreAccountChoose
    /// requires it before calling AutoCreateBackupPlan.
    /// </summary>
    private bool _restoreSuccess = false;
    /// <summary>
    /// Version number and version type of the restored backup, compared with the installed patch
    /// and product in RestoreAccountChoose.
    /// </summary>
    private string _accountVersion, _accountType;
    #region 重载的系统方法

    /// <summary>
    /// 加载初始化的函数；
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// 
    Ufida.T.EAP.AccountUpdate.BackupFileAdditionalInfo accInfo = null;
    /// <summary>
    /// Runs on every request. It always sets up the grids' delete column, the resources, the mutex
    /// state and the account dropdown. A first load then binds the backup grids, while a postback
    /// either finishes a pending same-number restore or runs the restore selected in the form. Any
    /// exception is turned into a client alert in Label4 rather than an error page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            //去掉关闭按钮
            ((LinkColumn)RestorePlanGrid.ColumnFromName("ImageButton")).LinkText = null;//为空时，不显示
            ((LinkColumn)RestorePlanGrid.ColumnFromName("ImageButton")).OnClientClick = "void";//设置LinkColumn的OnClientClick属性
            ((LinkColumn)ossGrid.ColumnFromName("ImageButton")).LinkText = null;
            ((LinkColumn)ossGrid.ColumnFromName("ImageButton")).OnClientClick = "void";

            //设置js资源
            string[] jsResources = { "Account" };
            ResourceHelper.RegisterJSResource(this.Page, jsResources);

            // A value of -1 marks the response as already expired, so the browser fetches this
            // page again instead of showing a cached copy with an old backup list.
            Response.Expires = -1;
            // Must run before any restore path builds a message, otherwise the alerts would show
            // resource keys instead of text.
            ReadResources();

            //记录请求的URL
            RequestUrl = Request.RawUrl;

            //系统管理员已由这部分逻辑判断是否超时，无超时则进行续时操作
            if (!CurrentUser.IsAdmin)
            {
                //用于并发管理控制
                IMutex mutexServer = (IMutex)Ufida.T.EAP.Aop.ServiceFactory.getService();
                //调用该方法以记录当前用户的SessionID，并在"暂未实现此方法->记录用户使用菜单"处以此构建key
                string url = curMutexUrl;
                mutexServer.LogoutFunction(url, MenuCode); //重新打开页面时需重新释放旧的操作权锁
                // The lock is registered without an account number. The matching release without
                // an account number is made by the two-argument ClearMutexAsClose when the cover
                // radio control is null.
                mutexServer.RegisterFunction(url, MenuCode);

                helpLink = "../../webhelp/T3Help.htm#navigate=SYS\\AccountManage\\RecoverAccount.htm";

                this.PanelRestoreNew.Visible = false;//非admin用户不显示恢复新账套panel
                this.RestorePlanGrid.Height = Unit.Pixel(250);//上调GRID高度
                this.ossGrid.Height = Unit.Pixel(250);//上调GRID高度
            }
            else
            {
                this.RestorePlanGrid.Height = Unit.Pixel(170);//上调GRID高度
                this.ossGrid.Height = Unit.Pixel(170);//上调GRID高度
                this.PanelRestoreNew.Visible = true;//admin用户显示恢复新账套panel
                helpLink = "../../Adminhelp/T3SysHelp.htm#navigate=AccountManage\\MaintenanceAccount.htm";
            }

            #region AJax注册
            // Lets client script call this page's [AjaxMethod] members through the RestoreChoose
            // namespace, for example ClearSession, UnRegisterPage and ClearMutexAsClose.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(RestoreChoose));
            #endregion

            // The dropdown is rebuilt on postbacks too. This has to happen before
            // RestoreAccountChoose reads ddlAccount.Value and before SelectItem looks for a match.
            LoadAccounts();
            #region Page.IsPostBack == false
            if (!Page.IsPostBack)
            {
                //加载数据
                BindGridData();

                if (!CurrentUser.IsAdmin)
                {
                    // Non-admins may only restore their own account, so the field is fixed to
                    // their account number first; a name parameter below can still replace the
                    // displayed value.
                    txtValue.Value = CurrentUser.AccountNum;
                }
                string jsInnerCode = "(function(){if(document.readyState=='complete'){var rb = ";
                // Appending string.Empty turns a missing parameter into "", so the test does not
                // throw when the name parameter is absent.
                if (Request.Params["name"] + string.Empty != string.Empty)
                {
                    txtValue.Value = Request.Params["name"].ToString();
                    // Preselects the dropdown item whose padded id matches the requested number;
                    // an unknown number leaves the dropdown unchanged.
                    SelectItem(txtValue.Value);
                }
                // The script polls with setTimeout(…, 0) until document.readyState is 'complete',
                // then clicks the new-account radio button by its client id if it exists.
                jsInnerCode += "document.getElementById('" + RButtNew.ClientID + "');";
                jsInnerCode += "if(rb!= null){rb.click();}}else{window.setTimeout(arguments.callee,0);}})();";
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "Check", jsInnerCode, true);

                // Sets the default source to the backup record list, matching the first case in
                // RestoreInitControls.
                hiddenType.Value = "BackupRecordType";
                btnCancel.Focus();
            }
            #endregion
            #region Page.IsPostBack
            else
            {
                // Becomes false when this postback completes a pending same-number restore, so the
                // normal control setup and restore dispatch are skipped.
                bool run = true;
                // IsRestoreAfterRefresh is stored by RestoreFromClientUpFile when CheckEnvirement
                // stops to ask for confirmation. Convert.ToBoolean on a missing (null) session
                // value gives false, so the branch needs both the query key and the stored flag.
                if (Request.QueryString["UpLoadFileName"] != null && Convert.ToBoolean(TPContext.Current.Session["IsRestoreAfterRefresh"]))
                {
                    // Restored before the call because RestoreByRecoverTheSameNameAccount and
                    // AfterRestore both read the accInfo field.
                    accInfo = TPContext.Current.Session["accountInfo"] as BackupFileAdditionalInfo;
                    RestoreByRecoverTheSameNameAccount();
                    // The pending keys are removed after the attempt whatever its outcome, because
                    // RestoreByRecoverTheSameNameAccount catches its own exceptions. A second
                    // postback therefore cannot repeat the restore.
                    TPContext.Current.Session.Remove("databaseName");
                    TPContext.Current.Session.Remove("tempFile");
                    TPContext.Current.Session.Remove("backName");
                    TPContext.Current.Session.Remove("accountInfo");
                    TPContext.Current.Session.Remove("temNum");
                    TPContext.Current.Session.Remove("tempPath");
                    TPContext.Current.Session.Remove("IsRestoreAfterRefresh");
                    TPContext.Current.Session.Remove("IsNew");
                    run = false;
                }
                // Disabled state is kept on the server, so the enabled inputs are set again on
                // each postback from the radio that was posted: new account enables code and name,
                // cover enables the dropdown.
                if (this.RButtNew.Visible)
                {
                    if(run)
                    { 
                        if (this.RButtNew.Checked)
                        {
                            this.ddlAccount.Enabled = false;
                            this.TxtBoxCode.Enabled = true;
                            this.TxtBoxName.Enabled = true;
                        }
                        else
                        {
                            this.ddlAccount.Enabled = true;
                            this.TxtBoxCode.Enabled = false;
                            this.TxtBoxName.Enabled = false;
                        }
                    }
                }
                // RestoreInitControls must run first: it reflects the posted hiddenType in the
                // radios and panels before RestoreAccountChoose acts on the same value.
                if (run)
                {
                    //控件初始化
                    RestoreInitControls();

                    //账套恢复
                    RestoreAccountChoose();
                }
            }
            #endregion

            // A user who holds neither admin flag gets a startup script that closes the window.
            // This runs after any restore work above has already been done.
            if (!CurrentUser.IsAccountAdmin && !CurrentUser.IsAdmin)
            {
                Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "", "<script language=javascript>window.opener=null;window.open('','_self').close();</script>");
            }
        }
        catch (System.Exception ex)
        {
            // Removing CR/LF and spaces and doubling backslashes lets the message sit inside a
            // single-quoted JavaScript literal; for example "C:\a b" becomes "C:\\ab".
            string strMsg = ex.Message;
            strMsg = strMsg.Replace("\r\n", "").Replace(" ", "");
            strMsg = strMsg.Replace("\\", "\\\\");

            this.Label4.Text = "<script language='javascript'>HideProcessBar();TalertOnServer('" + strMsg + "',5);</script>";
        }
    }
    
    protected void btnAdd_Click(object sender, System.EventArgs e)
    {
        // Redirecting to the same URL makes the next request a plain GET, so IsPostBack is false
        // and the backup grids are bound again.
        Response.Redirect(Request.Url.ToString());
    }
    /// <summary>
    /// 页面加载完成后事件;
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoadComplete(EventArgs e)
    {
        // Also exposes DialogPageBase to Ajax calls from the page's script.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(DialogPageBase));
        UserInfo CurrentUser = this.CurrentUser;
        if (CurrentUser != null)
        {
            // For non-admins an onbeforeunload handler is written straight into the response.
            // Closing the window then calls ClearMutexAsClose with the HTML-encoded menu code and
            // URL, releasing the lock taken in Page_Load.
            if (!CurrentUser.IsAdmin)
            {
                StringBuilder sbScript = new StringBuilder();
                //参加身份验证的UserControl_Exit中也放置了此js方法
                sbScript.Append(@"<script>");
                sbScript.Append(@"window.onbeforeunload = function() {");
                sbScript.Append(@"RestoreChoose.ClearMutexAsClose(");
                sbScript.Append(@"'" + HttpInterceptor.HtmlEncode(MenuCode) + "'");
                sbScript.Append(@",");
                sbScript.Append(@"'" + HttpInterceptor.HtmlEncode(RequestUrl) + "'");
                sbScript.Append(@");");
                sbScript.Append(@"}");
                sbScript.Append(@"</script>");
                Page.Response.Write(sbScript.ToString());
            }
            // Tenant users cannot pick a file on the database server, so that radio and its label
            // are hidden whenever TenantId is set.
            if (!string.IsNullOrEmpty(CurrentUser.TenantId))
            {
                radioDBServerFile.Visible = false;
                radioDBServerFileLabel.Visible = false;
            }
            else
            {
                radioDBServerFile.Visible = true;
                radioDBServerFileLabel.Visible = true;
            }
        }
    }

    #endregion
    /// <summary>
    /// 是否本地登录分离或数据库服务器和应用服务器分离置位；
    /// </summary>
    /// <returns></returns>
    private bool IsLocal()
    {
        // Reads the backup configuration through a fresh IBack instance. The result is true unless
        // the first row's IsLocal column says otherwise; a null or empty table counts as local.
        IBack back = Ufida.T.EAP.Aop.ServiceFactory.getService() as IBack;
        DataTable configTable = back.GetConfigTable();

        bool isLocal = true;
        if (configTable != null && configTable.Rows.Count > 0)
        {
            isLocal = Convert.ToBoolean(configTable.Rows[0]["IsLocal"]);
        }
        return isLocal;
    }
    /// <summary>
    /// Returns the input table itself when it has no rows. Otherwise it returns a new table with
    /// the same schema, holding copies of the rows that match the DataTable.Select filter; an empty
    /// filter selects all rows.
    /// </summary>
    public DataTable SreeenDataTable(DataTable dt, string strWhere)
    {
        if (dt.Rows.Count <= 0)
        {
            return dt;
        }
        DataTable resultTable = dt.Clone();
        DataRow[] drow = dt.Select(strWhere);
        for (int i = 0; i < drow.Length; i++)
        {
            resultTable.Rows.Add(drow[i].ItemArray);
        }
        return resultTable;
    }
    /// <summary>
    /// 绑定本地备份数据；
    /// </summary>
    private void BindGridData()
    {
        // Admins see every backup for their version type and tenant; other users see only the
        // backups of their own account's data source. Both tables get a running row number,
        // doubled backslashes in BackPath and an HTML delete button, and become the data sources
        // of the local and cloud grids.
        UserInfo user = this.CurrentUser;
        if (user == null)
        {
            return;
        }

        // Admins take the account number from the name parameter, although for them it only feeds
        // the unused accountNum. Non-admins always use their own account number.
        string accountNum = Convert.ToString(Request.Params["name"]);
        if (!user.IsAdmin)
        {
            accountNum = user.AccountNum;
        }
        DataTable dtLocInfo = null;
        DataTable dtOssInfo = null;
        if (!user.IsAdmin)
        {
            // Converting to an integer and back removes padding, so "007" becomes "7" before
            // GetDsName maps it to a data source name.
            int temNum = Convert.ToInt32(accountNum);
            AccountManager accMan = new AccountManager();
            string dbName = accMan.GetDsName(Convert.ToString(temNum));

            dtLocInfo = BackService.GetBackupFileAsDBName(dbName).DataTable;
            dtOssInfo = BackService.GetBackupFileAsDBNameForOss(dbName).DataTable;
        }
        else
        {
            // The admin lists come from GetBackupFile and GetBackupFileForOss with the literal
            // "abc", the user's version type and the tenant id as arguments.
            dtLocInfo = BackService.GetBackupFile("abc", user.VersionType.ToString(),user.TenantId).DataTable;
            dtOssInfo = BackService.GetBackupFileForOss("abc", user.VersionType.ToString(), user.TenantId).DataTable;
        }
        DataTable DtLocalInfo = dtLocInfo;

        //给列添加自动增长标识列
        DtLocalInfo.Columns.Add("rowidNum");
        DataTable dtCloudInfo = dtOssInfo;

        //给列添加自动增长标识列
        dtCloudInfo.Columns.Add("rowidNum");

        int i = 1;
        #region 将本地备份绑定到DataGrid上
        // Numbers the local rows 1, 2, 3…; the cloud rows get their own numbering from 1 in the
        // next loop.
        foreach (DataRow row in dtLocInfo.Rows)
        {
            row["rowidNum"] = i;

            //参考畅饮账套平台架构设计_存储.pdf，消除反斜杠
            row["BackPath"] = row["BackPath"].ToString().Replace("\\", "\\\\");

            i++;
        }
        #endregion

        #region 将云备份绑定到DataGrid上
        int j = 1;
        foreach (DataRow row in dtOssInfo.Rows)
        {
            row["rowidNum"] = j;

            //参考畅饮账套平台架构设计_存储.pdf，消除反斜杠
            row["BackPath"] = row["BackPath"].ToString().Replace("\\", "\\\\");

            j++;
        }
        #endregion
        #region 将数据添加到gridView

        #region 添加删除列
        // Each table gets its own column instance, because a DataColumn can belong to only one
        // table. Page_Load already cleared the link text and click handler of the grid columns
        // with this name, so the HTML placed in the column is what renders.
        DataColumn imgbtnCol = new DataColumn();
        imgbtnCol.ColumnName = "ImageButton";
        DtLocalInfo.Columns.Add(imgbtnCol);

        DataColumn imgbtnColos = new DataColumn();
        imgbtnColos.ColumnName = "ImageButton";
        dtCloudInfo.Columns.Add(imgbtnColos);

        if (DtLocalInfo != null && DtLocalInfo.Rows.Count > 0)
        {
            foreach (DataRow row in DtLocalInfo.Rows)
            {
                //参考畅饮账套平台架构设计_存储.pdf，消除反斜杠
                row["backDate"] = row["backDate"].ToString().Replace('/', '-');

                //点这里就把相应的备份都给删除(参考畅饮账套平台架构设计_存储.pdf，消除反斜杠)
                //删除包含需要双层单引号转义，故如id值带单引号会导致功能不执行或异常
                row["ImageButton"] = @"<img border='0' src='jpg/Del.gif' onclick=""DeleteRow("
                    + RestorePlanGrid.ClientID + ",'" + row["BackPath"] + "','" + row["cAcc_Name"].ToString().Replace("'", "\\'") + "','" + row["BackName"].ToString().Replace("'", "\\'") + @"')"" alt='" + ResourceHelper.GetResourceValue("Common", "CommonDelete") + @"' style='cursor:hand'/>";
            }
        }


        if (dtCloudInfo != null && dtCloudInfo.Rows.Count > 0)
        {
            foreach (DataRow row in dtCloudInfo.Rows)
            {
                //参考畅饮账套平台架构设计_存储.pdf，消除反斜杠
                row["backDate"] = row["backDate"].ToString().Replace('/', '-');
                //点这里就把相应的备份都给删除(参考畅饮账套平台架构设计_存储.pdf，消除反斜杠)

                string cloudId = row["cloudbakid"].ToString();
                //删除包含需要双层单引号转义，故如id值带单引号会导致功能不执行或异常
                row["ImageButton"] = @"<img border='0' src='jpg/Del.gif' onclick=""DeleteOssRow("
                    + ossGrid.ClientID + ",'" + row["BackPath"] + "','" + row["cAcc_Name"].ToString().Replace("'", "\\'") + "','" + row["BackName"].ToString().Replace("'", "\\'") + "','" + cloudId  + @"')"" alt='" + ResourceHelper.GetResourceValue("Common", "CommonDelete") + @"' style='cursor:hand'/>";
            }
        }
        #endregion
        // The prepared tables become the sources of the local grid and the cloud grid.
        this.RestorePlanGrid.DataSource = DtLocalInfo;
        this.ossGrid.DataSource = dtCloudInfo;

        #endregion
    }
    /// <summary>
    /// 绑定账套数据；
    /// </summary>
    private void LoadAccounts()
    {

        // Only accounts whose Version equals the current user's VersionType, ignoring case, are
        // added. Each item id is the account number left-padded to three digits, so "7" becomes id
        // "007" with the name "[007] <account name>".
        string tenantId = ((Ufida.T.EAP.DataStruct.Context.UserInfo)Ufida.T.EAP.DataStruct.Context.TPContext.Current.User).TenantId;
        IBuildInfo service = Aop.ServiceFactory.getService() as IBuildInfo;
        ProductBuildInfo productBuild = service.GetProductBuildInfo();
        // GetTenantVersionAllAccount is called with the tenant id, the product flag from
        // IBuildInfo, and two false flags.
        DataTable dtAccounts = AccountServer.GetTenantVersionAllAccount(tenantId, productBuild.ProductFlag, false, false).DataTable;
        //修改下拉列表数据绑定方式
        ddlAccount.EnumItems = new List<EnumItem>();
        this.ddlAccount.EnumItems.Clear();
        UserInfo currentUser = this.CurrentUser;
        foreach (DataRow dr in dtAccounts.Rows)
        {
            string version = dr["Version"].ToString().ToLowerInvariant();
            if (currentUser.VersionType.ToString().ToLowerInvariant().Equals(version))
            {
                string accountNum = dr["cAcc_Num"].ToString();
                string accountName = dr["cAcc_Name"].ToString();
                accountNum = accountNum.PadLeft(3, '0');

                EnumItem newItem = new EnumItem();
                newItem.Name = ("[" + accountNum + "] " + accountName);
                newItem.Id = accountNum;
                ddlAccount.EnumItems.Add(newItem);
            }
        }
    }

    /// <summary>
    /// Reads all six messages from the Account resource class.
    /// </summary>
    private void ReadResources()
    {
        restorationSuccess = GetGlobalResourceObject("Account", "RestorationSuccess").ToString();
        restorationSuccessCsp = GetGlobalResourceObject("Account", "RestorationSuccessCsp").ToString();
        choiceRestorationFile = GetGlobalResourceObject("Account", "ChoiceRestorationFile").ToString();
        noIdentifyFailed = GetGlobalResourceObject("Account", "NoIdentifyFailed").ToString();
        fileNoExistFailed = GetGlobalResourceObject("Account", "FileNoExistFailed").ToString();
        noDedicatedRestore = GetGlobalResourceObject("Account", "NoDedicatedRestore").ToString();
    }

    #region 页面控件操作


    #region 恢复账套有关的操作

    /// <summary>
    /// 备份平台数据服务器和客户端，备份到数据服务器
    /// </summary>
    private void RestoreFromServer(string accountNum)
    {
        // The server-side upload path runs only when the session marks a remote upload and the
        // posted source is not the backup record list. RestoreAccountChoose calls this method only
        // for BackupRecordType, so from there the backup record branch is the one taken.
        if (TPContext.Current.Session["location"] != null && Convert.ToString(TPContext.Current.Session["location"]) == "remote"
            && Request.Form["hiddenType"] != "BackupRecordType")
        {
            AppServerAndDataBaseServer(accountNum);
        }
        else
        {
            BackupRecordRestore(accountNum);
        }

        // Both session values are cleared after either branch so that a later request cannot pick
        // up this upload location.
        TPContext.Current.Session["location"] = null;
        TPContext.Current.Session["TempPath"] = null;
    }

    /// <summary>
    /// Restores the zip whose path is stored in session TempPath as a new data source, then updates
    /// the account record and runs the post-restore hooks. The account number and name come from
    /// the backup's own additional info. The accountName argument is used only to label the
    /// progress bar.
    /// </summary>
    private void AppServerAndDataBaseServer(string accountName)
    {
        if (TPContext.Current.Session["TempPath"] != null)
        {
            string strPath = TPContext.Current.Session["TempPath"].ToString();
            // Strips ".zip" to get the folder name into which GetLocalBackupFileAdditionalInfo
            // unpacks the backup.
            string strPath1 = Regex.Replace(strPath, ".zip", string.Empty);
            BackupFileAdditionalInfo accountInfo = new BackupFileAdditionalInfo();
            accountInfo = accountUpdate.GetLocalBackupFileAdditionalInfo(strPath, strPath1 + "\\");

            string accountNum = accountInfo.AccountNum;
            string accountNameTemp = accountInfo.AccountName;
            _defaultAccNum = accountNum;

            AccountManager accMan = new AccountManager();
            string dsName=accMan.GetNewDsName(accountInfo.AccountNum);

            accountInfo.DsName = dsName;

            // accInfo must be set before BeforeRestoreDBForCloudApp and AfterRestore, because both
            // read accInfo.DsName rather than their argument.
            this.accInfo = accountInfo;

            string successMessage = string.Empty;
            try
            {
                if (System.IO.File.Exists(strPath))
                {
                    try
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(strPath);

                        System.IO.Stream fileStream
                            = new System.IO.FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        UIPLogManager.Log("开始恢复帐套：BackService.RestoreDatabaseForCreate");
                        BeforeRestoreDBForCloudApp(dsName);
                        // The file is streamed to the backup service with the last argument set to
                        // true, and the stream is closed once the call returns.
                        BackService.RestoreDatabaseForCreate(dsName, fileStream, fileInfo.Name, accountInfo.AccountNum, accountInfo.AccountName, true);
                        fileStream.Flush();
                        fileStream.Close();

                        ((IAccount)AccountServer).UpdateAccount(accountInfo.AccountNum, accountInfo);
                        ICloudAppService cloudService = ServiceFactory.getService() as ICloudAppService;
                        cloudService.AfterRestoreAccount(accountInfo.DsName);
                        BackService.AfterRestoreDatabaseForCreate(accountInfo);
                        AccountServer.UpdateAccountStatus(accountInfo.DsName, accountInfo.VersionNum);
                        AddMultiCompanyClass(accountInfo.DsName);

                        this.AfterRestore();

                        #region "恢复成功后，如果用户设置了默认规则，前端会有提示说已启用规则"
                        string credText = SetUserRule(accountInfo.DsName);
                        if (credText == null) credText = string.Empty;
                        ICSPService cspService = (ICSPService)ServiceFactory.getService();
                        if (cspService.CheckAccountHasOrg(accountInfo.DsName))
                        {
                            successMessage = restorationSuccessCsp + credText;
                        }
                        else
                        {
                            successMessage = restorationSuccess + credText;
                        }
                        #endregion

                        // Non-admins are sent back to login after the alert closes, via
                        // UnRegisterPage and a redirect, because their own account was just
                        // replaced; admins only get a close handler.
                        if (!CurrentUser.IsAdmin)
                            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + successMessage + @"',5);closeTalert=function(){RestoreChoose.UnRegisterPage();window.parent.location.replace('../../login.html');}</script>";
                        else
                            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + successMessage + @"',5);clickok=function(){ this.close(); }</script>";

                        // These fields feed the backup plan check and the post-restore processing
                        // in RestoreAccountChoose.
                        _restoreSuccess = true;
                        _accountNum = accountNum;
                        _accountName = accountInfo.AccountName;
                        _accountVersion = accountInfo.VersionNum;
                        _accountType = accountInfo.Version;
                    }
                    catch (PlatformException ex)
                    {
                        // Platform errors are shown as the localized text for their error code;
                        // any other exception shows its cleaned-up message with a display time of
                        // 3 instead of 5.
                        this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", ex.ErrorCode) + @"',5);</script>";
                    }
                    catch (System.Exception ex)
                    {
                        this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ex.Message.Replace("\r\n", "").Replace(" ", "").Replace("\\", "\\\\") + @"',3);</script>";
                    }
                }
                else
                {
                    this.Label4.Text = "<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + "');TalertOnServer('" + fileNoExistFailed + @"',5);</script>";
                }
            }
            finally
            {
                try
                {
                    // The uploaded zip is deleted whether the restore succeeded, failed or the
                    // file was missing; a failed delete is only logged.
                    System.IO.File.Delete(strPath);
                }
                catch (System.Exception ex)
                {
                    UIPLogManager.Log(ex.Message);
                }
            }
        }
    }


    /// <summary>
    /// 平台客户端备份到客户端或备份记录恢复；
    /// </summary>
    /// <param name="accountNum">账套号</param>
    private void BackupRecordRestore(string accountNum)
    {
        // Requires a selected row in the local grid; with none, the user is asked to choose a
        // backup and nothing is restored.
        if (this.RestorePlanGrid.SelectedRows.Length == 0)
        {

            this.Label4.Text = @"<script language='javascript'>TalertOnServer('" + choiceRestorationFile + @"',3);</script>";
            return;
        }
        // Only the first selected row is used; its name, account name and path are passed to
        // HandleResore.
        DataRow row = this.RestorePlanGrid.SelectedRows[0];
        string backName = row["BackName"].ToString();
        string accountName = row["cAcc_Name"].ToString();
        string backPath = row["BackPath"].ToString();

        UIPLogManager.Log("开始进行BackupRecordRestore，accountNum：" + accountNum);
        UIPLogManager.Log("开始进行BackupRecordRestore，accountName：" + accountName);
        UIPLogManager.Log("开始进行BackupRecordRestore，fileName：" + backName);
        UIPLogManager.Log("开始进行BackupRecordRestore，path：" + backPath);
        HandleResore(accountNum, accountName, backName, backPath);
    }
    private void RestoreFromOss(string accountNum)
    {
        // These null checks only write a log entry. Execution continues to the SelectedRows.Length
        // test either way.
        if (this.ossGrid == null)
        {
            UIPLogManager.Log("this.ossGrid");
        }
        if (this.ossGrid.SelectedRows == null)
        {
            UIPLogManager.Log("this.ossGrid.SelectedRows");
        }
        // With no row selected, the session upload markers are cleared just as they are after a
        // completed cloud restore.
        if (this.ossGrid.SelectedRows.Length == 0)
        {

            this.Label4.Text = @"<script language='javascript'>TalertOnServer('" + choiceRestorationFile + @"',3);</script>";
            TPContext.Current.Session["location"] = null;
            TPContext.Current.Session["TempPath"] = null;
            return;
        }
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss");
        DataRow row = this.ossGrid.SelectedRows[0];
        string cloudbakid = row["cloudbakid"].ToString();
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，id" + cloudbakid);
        string fileName = row["BackName"].ToString();
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，fileName" + fileName);
        string accountName = row["cAcc_Name"].ToString();
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，accountName" + accountName);
        //读取账套后，localZip路径变化，传递子账套时会出现读取异常，所以自行给定
        //注意：如果修改路径，为了备份文件统一归集，注意修改GetBackupFileForOss的获取路径
        string path = Server.MapPath("~/");
        int index = path.TrimEnd('\\').LastIndexOf("\\");
        path = path.Substring(0, index);
        path += "\\DBServer\\data\\";

        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，path" + path);
        IAccount AccountServer = ServiceFactory.getService() as IAccount;
        UIPLogManager.Log("开始从oss下载，下载到" + path + fileName + "_cloud.zip");
        // Downloads the cloud backup to <folder><name>_cloud.zip. The returned zid is passed on
        // unchanged through HandleResore to the restore service calls.
        string zid = AccountServer.RestoreFromOss(cloudbakid, path + fileName + "_cloud.zip");
        // From here on the name carries the _cloud suffix, so ResoreByBackPath finds the
        // downloaded zip and the cleanup below deletes the same file.
        fileName = fileName + "_cloud";
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，accountNum：" + accountNum);
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，accountName：" + accountName);
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，downloadName：" + fileName);
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，path：" + path);
        UIPLogManager.Log("开始进行oss恢复RestoreFromOss，zid：" + zid);
        HandleResore(accountNum, accountName, fileName, path, zid);
        UIPLogManager.Log("HandleResore恢复完成");

        // The downloaded zip is removed after the restore attempt, if it still exists.
        if (System.IO.File.Exists(path + fileName + ".zip"))
        {
            System.IO.File.Delete(path + fileName + ".zip");
        }
        TPContext.Current.Session["location"] = null;
        TPContext.Current.Session["TempPath"] = null;
    }

    /// <summary>
    /// Runs ResoreByBackPath and turns its outcome into the alert script in Label4. A false result
    /// without an earlier message becomes the file-not-found alert, and exceptions become alerts as
    /// well. The optional zid is passed through for cloud downloads.
    /// </summary>
    private void HandleResore(string accountNum, string accountName, string fileName, string backPath, string zid = "")
    {
        UIPLogManager.Log("HandleResore开始进行：" + zid);
        AccountManager accMan = new AccountManager();

        int temNum = 0;
        string dbName = string.Empty;
        try
        {
            // If the number does not convert, the error is logged and dbName stays empty. In the
            // cover branch of ResoreByBackPath this leads to a new data source name built from the
            // backup's account number.
            temNum = Convert.ToInt32(accountNum);
            dbName = accMan.GetDsName(Convert.ToString(temNum));
        }
        catch (System.Exception ex)
        {
            UIPLogManager.Log(ex.Message);
            UIPLogManager.Log(ex.StackTrace);
        }

        try
        {
            UIPLogManager.Log("ResoreByBackPath开始进行：" + zid);
            // dbName is passed both by value and by ref. ResoreByBackPath writes the data source
            // it actually restored back into it, and that value is used for the checks below.
            bool result = this.ResoreByBackPath(dbName, accountNum, accountName, fileName, backPath, ref dbName, zid);
            UIPLogManager.Log("ResoreByBackPath完成：" + zid);
            #region "恢复成功后，如果用户设置了默认规则，前端会有提示说已启用规则"
            string credText = SetUserRule(dbName);
            if (credText == null) credText = string.Empty;
            ICSPService cspService = (ICSPService)ServiceFactory.getService();
            // The organization check is skipped when no data source name came back, and the plain
            // success text is used.
            if (!string.IsNullOrEmpty(dbName) && cspService.CheckAccountHasOrg(dbName))
            {
                restorationSuccess = restorationSuccessCsp + credText;
            }
            else
            {
                restorationSuccess = restorationSuccess + credText;
            }
            #endregion

            if (result)
            {
                if (!CurrentUser.IsAdmin)
                    this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountNum.Replace("'", "\\'") + @"');TalertOnServer('" + restorationSuccess + @"',5);closeTalert=function(){RestoreChoose.UnRegisterPage();window.parent.location.replace('../../login.html');}</script>";
                else
                    this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountNum.Replace("'", "\\'") + @"');TalertOnServer('" + restorationSuccess + @"',5);clickok=function(){ CloseWin(true); }</script>";
            }
            else if (string.IsNullOrEmpty(this.Label4.Text))
            {
                this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountNum.Replace("'", "\\'") + @"');TalertOnServer('" + fileNoExistFailed + @"',5);</script>";
            }

        }
        catch (PlatformException ex)
        {
            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountNum.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", ex.ErrorCode) + @"',5);</script>";
        }
        catch (System.Exception ex)
        {
            //修改引用替换 英文单引号为英文下单引号
            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountNum.Replace("'", "\\'") + @"');TalertOnServer('" + ex.Message.Replace("\r\n", "").Replace(" ", "").Replace("\\", "\\\\").Replace("'", "‘") + @"',3);</script>";
        }
    }

    /// <summary>
    /// 根据给定的备份相关信息恢复账套
    /// </summary>
    /// <param name="dbname"></param>
    /// <param name="accountNum"></param>
    /// <param name="accountName"></param>
    /// <param name="fileName"></param>
    /// <param name="backPath"></param>
    /// <returns></returns>
    private bool ResoreByBackPath(string accountDBName, string accountNum, string accountName, string fileName, string backPath, ref string dsName, string zid = "")
    {
        // Restores the backup named by backPath and fileName either into a new account or over an
        // existing one, and returns true on success. It returns false when there is no user or the
        // account limit is reached. The restored data source name is written to dsName, and the
        // mutex lock for the account number is always released at the end.
        UIPLogManager.Log("ResoreByBackPat开始进行" + zid);
        string dbname = accountDBName;
        // The path gets exactly one separator before the name. With backPath D:\bak and fileName
        // A, filePath is D:\bak\A and strPath is D:\bak\A.zip; a name that already ends in .zip is
        // used as the zip path unchanged.
        string filePath = (backPath.EndsWith(@"\") ? backPath : (backPath + "\\")) + fileName;
        string strPath1 = fileName;
        string strPath = filePath;
        if (!filePath.EndsWith(".zip"))
        {
            strPath = filePath + ".zip";
        }
        
        try
        {
           

            if (CurrentUser == null)
            {
                return false;
            }

            // The backup's descriptive info is read from the zip into the folder filePath\, with
            // zid passed on; a null result raises the invalid-backup message.
            BackupFileAdditionalInfo accountInfo = accountUpdate.GetBackupFileAdditionalInfo(strPath, filePath + "\\", zid);
            if (accountInfo == null)
                throw new System.Exception(ResourceHelper.GetResourceValue("Account", "Account1443"));
            // Remembered so that RestoreAccountChoose can run post-restore processing by the
            // backup's own number when no number was chosen.
            _defaultAccNum = accountInfo.AccountNum;

            // A blank chosen number is taken from the backup; otherwise the chosen number replaces
            // the one recorded in the backup.
            if (accountNum + string.Empty == String.Empty)
            {
                accountNum = accountInfo.AccountNum;
            }
            else
            {
                accountInfo.AccountNum = accountNum;
            }
            AccountManager accMan = new AccountManager();
            // The new-account path needs the new radio checked, an admin user and a number that
            // does not exist yet. Because && stops early, CheckAccountNum is only called for
            // admins, whom its own admin check accepts.
            if (RButtNew.Checked && CurrentUser.IsAdmin && !CheckAccountNum(accountNum))
            {
                // IsAccountOver has already put the limit message into Label4, so HandleResore
                // keeps it.
                if (IsAccountOver())
                    return false;
                accountInfo.AccountId = Guid.NewGuid();

                // A typed code replaces the backup's number, and a typed name replaces the
                // backup's name, cut to its first 50 characters.
                if (TxtBoxCode.Text.Trim().Length > 0)
                {
                    accountInfo.AccountNum = TxtBoxCode.Text.Trim();
                    if (TxtBoxName.Text.Trim().Length > 50)
                    {
                        accountInfo.AccountName = TxtBoxName.Text.Trim().Substring(0, 50);
                    }
                    else
                    {
                        accountInfo.AccountName = TxtBoxName.Text.Trim();
                    }
                }

                // A fresh data source name is derived from the final account number and written
                // back through the ref parameter.
                dsName = accMan.GetNewDsName(accountInfo.AccountNum);

                accountInfo.DsName = dsName;
                this.accInfo = accountInfo;
                accountNum = accountInfo.AccountNum;
                accountInfo.AccountPath = this.GetPath();
                try
                {
                    BeforeRestoreDBForCloudApp(dsName);

                    UIPLogManager.Log("RestoreDatabaseForWebCreateZid开始进行" + zid);
                    // The database is restored first and the account record is created afterwards;
                    // then the cloud, backup, status and multi-company hooks run in that order.
                    BackService.RestoreDatabaseForWebCreateZid(dsName, accountInfo.AccountPath, filePath, fileName, zid);
                    AccountServer.CreateAccount(accountInfo);
                    ICloudAppService cloudService = Ufida.T.EAP.Aop.ServiceFactory.getService() as ICloudAppService;
                    cloudService.AfterRestoreAccount(accountInfo.DsName);
                    BackService.AfterRestoreDatabaseForCreate(accountInfo);
                    AccountServer.UpdateAccountStatus(accountInfo.DsName, accountInfo.VersionNum);
                    AddMultiCompanyClass(accountInfo.DsName);
                    this.AfterRestore();
                }
                catch (Exception ex)
                {
                    UIPLogManager.Log("RestoreDataBase:" + ex.Message);
                    // A Guid's string form is never empty, so the database is dropped whenever a
                    // data source name was assigned. The error is then rethrown, and a unique-key
                    // violation on i_EAP_Account_01 becomes an "account number exists" message.
                    if (accountInfo.AccountId.ToString() != String.Empty && dsName != string.Empty)
                        AccountServer.DeleteAccountDB(dsName);
                    if (ex.Message.Contains("i_EAP_Account_01"))
                    {
                        throw new Exception(String.Format("账套号{0}已经存在，请换个账套号。", accountInfo.AccountNum));
                    }
                    throw;
                }
            }
            else
            {
                UIPLogManager.Log("ResoreByBackPat开始进行" + zid);
                // In the cover path the data source comes from the caller. If that is empty, it is
                // derived from the backup's account number.
                if (String.IsNullOrEmpty(dbname))
                {
                    dbname = accMan.GetNewDsName(accountInfo.AccountNum);
                }
                accountInfo.DsName = dbname;
                this.accInfo = accountInfo;

                //处理子账套传入的问题
                BeforeRestoreDBForCloudApp(dbname);
                UIPLogManager.Log("RestoreDatabaseForWebCreateZid开始进行1" + zid);
                // Unlike the new-account call, this one passes the zip path strPath as its fourth
                // argument.
                BackService.RestoreDatabaseForWebCreateZid(dbname, this.GetPath(), filePath, strPath, zid);
                System.Threading.Thread.Sleep(1000);
                ((IAccount)AccountServer).UpdateAccount(accountNum, accountInfo);
                ICloudAppService cloudService = Ufida.T.EAP.Aop.ServiceFactory.getService() as ICloudAppService;
                cloudService.AfterRestoreAccount(accountInfo.DsName);
                BackService.AfterRestoreDatabaseForCreate(accountInfo);
                dsName = accountInfo.DsName;
                //初始化多公司设置；
                AddMultiCompanyClass(dsName);
                this.AfterRestore();
            }

            if (!CurrentUser.IsAdmin)
            {
                // Only non-admin restores are written to the operation log, under menu code
                // SYS0104.
                oprtLog.AddLog(BringType.BankType, "SYS", "SYS0104", ResourceHelper.GetResourceValue("Account", "Account1406"), Status.UseType, "", "");
            }

            _restoreSuccess = true;

            _accountNum = accountNum;
            _accountName = accountName;
            _accountVersion = accountInfo.VersionNum;
            _accountType = accountInfo.Version;
            return true;
        }
        catch (Exception ex)
        {
            UIPLogManager.Log("RestoreDataBase:" + ex.Message);
            throw ex;
        }
        finally
        {
            // Runs after success, after failure and after the early returns, releasing the lock
            // for this account number through the three-argument overload.
            this.ClearMutexAsClose(this.MenuCode, accountNum, this.RequestUrl);
        }

    }



    /// <summary>
    /// 添加帐套信息至多公司，同时激活产品；
    /// </summary>
    private void AddMultiCompanyClass(string dsName)
    {
        // Reads the installed patch version and the account's record by data source.
        IBuildInfo service = Aop.ServiceFactory.getService() as IBuildInfo;
        PatchBuildInfo pathInfo = service.GetPatchBuildInfo();
        IAccount accService = Aop.ServiceFactory.getService() as IAccount;
        AccountStruct acctStruct = accService.GetAccountByDSName(dsName);
        // Only an account whose version equals the installed patch has its product line updated
        // and is added to the default company class; the print settings below are updated for
        // every account.
        if(pathInfo.PatchVersion == acctStruct.VersionNum)
        {
            accService.UpdateProductLine(dsName);
            IMultiCompanyClass companySrv = Aop.ServiceFactory.getService() as IMultiCompanyClass;
            companySrv.AddToDefaultClass(acctStruct.AccountID.ToString(), acctStruct.AccountNum.ToString(), acctStruct.AccountName, string.Empty);
            UIPLogManager.Log("companySrv.AddToDefaultClass 结束");
        }
        IBack backService = Aop.ServiceFactory.getService() as IBack;
        backService.UpdatePrintAdditionalInfoForNewAcount(dsName);
        UIPLogManager.Log("打印辅助设置结束");


    }

    //<summary>
    //配置规则关系表；
    //</summary>
    private string SetUserRule(string dsName)
    {
        // Returns an empty string for every data source, so the text its callers append to the
        // success message is always empty.
        return string.Empty;
    }

    /// <summary>
    /// 恢复功能的界面初始化；
    /// </summary>
    private void RestoreInitControls()
    {
        // Shows the panel that matches the posted source and checks its radio. An unknown or
        // missing value only copies that value into hiddenType.
        string restoreType = Convert.ToString(Request.Form["hiddenType"]);
        this.hiddenType.Value = restoreType;
        switch (restoreType)
        {
            case "BackupRecordType":
                {
                    this.radioBackupRecord.Checked = true;
                    this.localFileUploadDiv.Style.Add("display", "none");
                    this.backupRecordDiv.Style.Add("display", "block");
                    this.dbServerFileUploadDiv.Style.Add("display", "none");//新增数据服务器
                    this.ossDiv.Style.Add("display", "none");
                    break;
                }
            case "LoaclFileType":
                {
                    //选择本地文件
                    this.radioLocalFile.Checked = true;
                    localFileUploadDiv.Style.Add("display", "block");
                    this.backupRecordDiv.Style.Add("display", "none");
                    this.dbServerFileUploadDiv.Style.Add("display", "none");
                    this.ossDiv.Style.Add("display", "none");
                    break;
                }
            case "DBServerType":
                {
                    //选择服务器上路径
                    this.radioDBServerFile.Checked = true;
                    localFileUploadDiv.Style.Add("display", "none");
                    this.backupRecordDiv.Style.Add("display", "none");
                    this.dbServerFileUploadDiv.Style.Add("display", "block");
                    this.ossDiv.Style.Add("display", "none");
                    // For a server file, the path typed before the postback is copied back from
                    // the uploadFilePathHidden form field, because RestoreByDBServerFile reads it
                    // from dbServerRestorePath.
                    this.dbServerRestorePath.Text = Convert.ToString(Request.Form["uploadFilePathHidden"]);
                    break;
                }
            case "OssType":
                {
                    this.radioOss.Checked = true;
                    localFileUploadDiv.Style.Add("display", "none");
                    this.backupRecordDiv.Style.Add("display", "none");
                    this.dbServerFileUploadDiv.Style.Add("display", "none");
                    this.ossDiv.Style.Add("display", "block");
                    break;
                }
        }
    }

    /// <summary>
    /// 恢复账套序时簿选择账套；
    /// </summary>
    private void RestoreAccountChoose()
    {
        // Checks the request, fixes the account number and name according to the user's role and
        // the chosen mode, and dispatches to the restore for the posted source. Afterwards it may
        // create a backup plan and runs the account's post-restore processing. Any exception
        // becomes an alert, and the page lock is always released.
        try
        {
            // Clearing Label4 first lets HandleResore use an empty label to tell that no message
            // has been set yet.
            this.Label4.Text = string.Empty;//初始化
            UIPLogManager.Log("开始执行帐套恢复");

            // The name parameter must parse as an integer even when it is overwritten below; a
            // missing or non-numeric value stops the restore with a message.
            string accountNum = Convert.ToString(Request.Params["name"]);
            try
            {
                //转换为整型
                int temNum = int.Parse(accountNum);
            }
            catch (System.Exception ex)
            {
                string strMessage = "恢复账套失败，输入的账套号必须为数值型。";
                UIPLogManager.Log("恢复账套报错，" + ex.Message);
                this.Label4.Text = @"<script language='javascript'>HideProcessBar();TalertOnServer('" + strMessage + @"',5);</script>";
                return;
            }
            string accountName = "";
            if (!CurrentUser.IsAdmin)
            {//非admin当前账套恢复
                // Non-admins always restore into their own account number, whatever was requested.
                accountNum = CurrentUser.AccountNum;
            }
            else
            {
                if (this.rdoCoverAccount.Checked)
                {
                    try
                    {
                        // The round trip through an integer removes the dropdown's padding, so
                        // "007" becomes "7".
                        accountNum = Convert.ToInt32(ddlAccount.Value).ToString();

                        accountName = ddlAccount.Text;

                        if (accountName.Length > 0)
                        {
                            // Item names begin with the bracketed padded number. Where the number
                            // is three digits, i is 0 and accountName keeps the whole display
                            // text, for example "[100] Sales"; where it is not found, the text is
                            // kept as it is.
                            int i = accountName.IndexOf("[" + accountNum + "]");
                            if (i > -1)
                            {
                                accountName = accountName.Substring(i, accountName.Length);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        UIPLogManager.Log(ex.Message);
                        UIPLogManager.Log(ex.StackTrace);
                    }
                }
                if (!this.rdoCoverAccount.Checked)
                {
                    // New-account mode takes the number and the name from the text boxes, with the
                    // name cut to 50 characters.
                    accountNum = this.TxtBoxCode.Text.Trim();

                    if (this.TxtBoxName.Text.Trim().Length > 50)
                    {
                        accountName = this.TxtBoxName.Text.Trim().Substring(0, 50);
                    }
                    else
                    {
                        accountName = this.TxtBoxName.Text.Trim();
                    }
                }
                if (this.rdoCoverAccount.Checked)
                {
                    //启用智慧零售的账套暂时不支持覆盖账套
                    IAccount accountService = Aop.ServiceFactory.getService() as IAccount;
                    // In cover mode the target account's data source is looked up by number;
                    // IsOpenCCApp true on it stops the restore with a message.
                    AccountStruct account = accountService.GetAccountByAccNum(accountNum.ToString());
                    ISMRetailService iSMRetailService = Aop.ServiceFactory.getService() as ISMRetailService;
                    bool flag = iSMRetailService.IsOpenCCApp(account.DsName);
                    if (flag == true)
                    {
                        string mess = "启用智慧零售、小畅报销或自配送的账套暂不支持覆盖账套！";
                        this.Label4.Text = "<script language='javascript'>HideProcessBar();TalertOnServer('" + mess + "',5);</script>";
                        return;
                    }
                }
            }

            // Dispatch by posted source; a value other than these four restores nothing but still
            // reaches the checks below.
            if (Convert.ToString(Request.Form["hiddenType"]) == "BackupRecordType")
            {
                RestoreFromServer(accountNum);
            }
            else if (Convert.ToString(Request.Form["hiddenType"]) == "OssType")
            {
                UIPLogManager.Log("开始进行oss恢复");
                RestoreFromOss(accountNum);
                UIPLogManager.Log("oss恢复完成");
            }
            else if (Convert.ToString(Request.Form["hiddenType"]) == "LoaclFileType")
            {
                RestoreFromClientUpFile(accountNum, accountName);
            }
            else if (Convert.ToString(Request.Form["hiddenType"]) == "DBServerType")
            {
                RestoreByDBServerFile(accountNum, accountName);
            }


            #region "恢复账套之后检查产品版本与实际账套所有产品是否一致"
            IBuildInfo buildInfoService = Aop.ServiceFactory.getService<IBuildInfo>();
            PatchBuildInfo patchBuildInfo = buildInfoService.GetPatchBuildInfo();
            ProductBuildInfo productBuildInfo = buildInfoService.GetProductBuildInfo();
            // A backup plan is created only after a successful restore whose version equals the
            // installed patch and whose type matches the product type, ignoring case. When
            // _restoreSuccess is false the && stops before ToUpper reads _accountType.
            if (_restoreSuccess == true && _accountVersion == patchBuildInfo.PatchVersion && _accountType.ToUpper() == productBuildInfo.VersionType.ToString().ToUpper())
            {
                IAccountService ass = Ufida.T.EAP.Aop.ServiceFactory.getService<IAccountService>();
                int curAcctNum = System.Convert.ToInt32(_accountNum);
                ass.AutoCreateBackupPlan(curAcctNum, _accountName);
            }
            #endregion
            UIPLogManager.Log("恢复后的后置处理accountNum：" + accountNum + "。defaultAccNum：" + _defaultAccNum);
            //从备份文件中发现账套和当前选择账套是一致的，这时不再做循环处理
            string accNumber = !String.IsNullOrWhiteSpace(accountNum) ? accountNum : _defaultAccNum;
            if (!String.IsNullOrWhiteSpace(accNumber))
            {
                IAccount accountService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccount;
                AccountStruct acc = accountService.GetAccountByAccNum(accNumber.ToString());
                IAccountService svr = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccountService;
                if (acc != null)
                {
                    //恢复完成后请求账套后置操作；
                    svr.AccountProcessor(acc.DsName, "restoreaccount", "operator");
                }
                else
                {
                    UIPLogManager.Log("恢复后的后置处理acc为null");
                }
            }
        }
        catch (System.Exception ex)
        {
            UIPLogManager.Log("恢复账套报错" + ex.Message);
            UIPLogManager.Log("恢复账套报错" + ex.StackTrace);
            string mess = ex.Message;
            mess = mess.Replace("\r\n", "").Replace(" ", "");
            mess = mess.Replace("\\", "\\\\");
            // Same cleanup as in Page_Load: CR/LF and spaces are removed and backslashes doubled
            // before the message is placed in the JavaScript literal.
            this.Label4.Text = @"<script language='javascript'>HideProcessBar();TalertOnServer('" + mess + @"',5);</script>";
        }
        finally
        {
            //增加页面并发管理
            this.ClearMutexAsClose(this.MenuCode, this.RequestUrl);
        }
    }

    #region 恢复备份方法
    /// <summary>
    /// Restores from a zip path typed by the user on the database server. With D:\bak\A.zip,
    /// backPath is D:\bak and fileName is A.zip. isDeleteBackupFile is false, so a failed check
    /// leaves the server file in place.
    /// </summary>
    private void RestoreByDBServerFile(string accountNum, string accountName)
    {
        string filePathName = this.dbServerRestorePath.Text;
        string backPath = Path.GetDirectoryName(filePathName);
        string fileName = Path.GetFileName(filePathName);
        string fullPath = Path.GetFullPath(filePathName);
        // A new info object has a null number and name, which makes CheckEnvirement read the
        // backup's info from the file itself.
        BackupFileAdditionalInfo info = new BackupFileAdditionalInfo();
        if (CheckEnvirement(ref info, fullPath, fullPath.Replace(".zip", ""), accountName, false))
        {
            // Because fileName already ends in .zip, ResoreByBackPath uses the joined path
            // directly as the zip.
            HandleResore(accountNum, accountName, fileName, backPath);
        }

        // Set from the info CheckEnvirement returned through ref, even when the check failed.
        _defaultAccNum = info.AccountNum;
    }

    /// <summary>
    /// 平台客户端备份到客户端或备份记录恢复；
    /// </summary>
    private void RestoreFromClientUpFile(string accountNum, string accountName)
    {
        // Restores from a zip uploaded through localFileUpload. In local mode the upload is saved
        // into the server's backup folder under a unique name; in remote mode it is saved under
        // the site's Templates folder and streamed to the backup service. Both modes validate the
        // backup, can pause for a same-number confirmation through session keys, and then create a
        // new account or overwrite an existing one.
        UIPLogManager.Log("本地文件恢复，开始上传附件");
        AccountManager accMan = new AccountManager();
        int temNum = 0;
        // An empty or non-numeric number leaves temNum at 0, so GetDsName is asked for "0".
        if (!String.IsNullOrEmpty(accountNum))
            try
            {
                temNum = Convert.ToInt32(accountNum);
            }
            catch (System.Exception ex)
            {
                UIPLogManager.Log(ex.Message);
                UIPLogManager.Log(ex.StackTrace);
            }

        string dbName = accMan.GetDsName(Convert.ToString(temNum));
        string strPath = this.localFileUpload.FileName;

        try
        {
            strPath = RequestChecker.GetCleanFileName(strPath);

        }
        catch (System.Exception)
        {
            throw;
        }
        // An empty cleaned file name means nothing was uploaded, and the user is asked to choose a
        // file.
        if (strPath.Length < 1)
        {
            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + choiceRestorationFile + @"',5)</script>";
            return;
        }
        else
        {
            UIPLogManager.Log("本地文件恢复，附件所在的位置是：" + strPath);
            if (strPath != null && strPath != "")
            {
                // The extension test is case-sensitive, so only names ending exactly in .zip are
                // restored; anything else shows noIdentifyFailed.
                if (Path.GetExtension(strPath) == ".zip")
                {
                    StringBuilder sbFileName = new StringBuilder(strPath);
                    string strPath1 = sbFileName.Replace(".zip", string.Empty).ToString();
                    BackService.GetPathConfig();
                    string serviceFilePath = this.GetPath();
                    DateTime now = DateTime.Now;
                    // The file time in hex makes each upload name unique. For an upload A.zip and
                    // hex value h: strPath2 is <folder>Ah.zip, strPath1 becomes Ah, and path is
                    // Ah_h.zip.
                    long ticks = now.ToFileTime();
                    string ticksHex = ticks.ToString("x") + ".zip";
                    string strPath2 = serviceFilePath + strPath1 + ticksHex;
                    strPath1 += ticksHex.Substring(0, ticksHex.Length - 4);//后缀.zip
                    string path = strPath1 + "_" + ticksHex;
                    bool isLocal = IsLocal();
                    if (isLocal)
                    {
                        TPContext.Current.Session["location"] = "local";
                        TPContext.Current.Session["TempPath"] = string.Empty;
                        UIPLogManager.Log("本地文件恢复，数据库服务器未分离");
                        ulong lefSize = 0;
                        // Free space must exceed the upload size plus 104857600 bytes (100 MiB); a
                        // 50 MiB upload needs 150 MiB free. GetDiskLeftSpace returns 0 when no
                        // drive matches, which fails this test.
                        lefSize = GetDiskLeftSpace(Path.GetPathRoot(strPath2));

                        if (lefSize < (ulong)(this.localFileUpload.FileContent.Length + 104857600L))
                        {
                            this.Label4.Text = "<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + "');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", "Account1021") + @"',5);</script>";
                            return;
                        }

                        UIPLogManager.Log("本地文件恢复，数据库服务器未分离");
                        try
                        {
                            UIPLogManager.Log("本地文件恢复，保存临时文件：" + strPath2);
                            this.localFileUpload.SaveAs(strPath2);
                        }
                        catch (System.Exception)
                        {
                            this.Label4.Text = @"<script language='javascript'>HideProcessBar();TalertOnServer('文件上传失败，没有权限，请给" + strPath2 + @"授读写权限！',5);</script>";
                            return;
                        }
                        UIPLogManager.Log("上传文件结束：" + strPath2 + ".zip");
                        // The extraction folder is the saved path without .zip, and it is deleted
                        // after a successful restore.
                        string tempFile = Regex.Replace(strPath2, ".zip", string.Empty);

                        string tempPath = serviceFilePath;
                        BackupFileAdditionalInfo accountInfo = new BackupFileAdditionalInfo();
                        UIPLogManager.Log("开始缓解检查");
                        // CheckEnvirement leaves a message in Label4 when it fails. It sets
                        // HiddenFileName only when a new restore hits an existing account number,
                        // so the upload is then parked in session for
                        // RestoreByRecoverTheSameNameAccount to finish after the user confirms.
                        if (!CheckEnvirement(ref accountInfo, strPath2, tempFile, accountName, true))
                        {
                            if (!String.IsNullOrEmpty(this.HiddenFileName.Value))
                            {
                                TPContext.Current.Session.Add("databaseName", accountInfo.DsName);
                                TPContext.Current.Session.Add("tempFile", tempFile);
                                TPContext.Current.Session.Add("backName", strPath1);
                                TPContext.Current.Session.Add("accountInfo", accountInfo);
                                TPContext.Current.Session.Add("temNum", temNum);
                                TPContext.Current.Session.Add("tempPath", strPath2);
                                TPContext.Current.Session.Add("IsRestoreAfterRefresh", true);
                                TPContext.Current.Session.Add("IsNew", this.RButtNew.Checked);
                            }
                            _defaultAccNum = accountInfo.AccountNum;
                            return;
                        }
                        _defaultAccNum = accountInfo.AccountNum;
                        // With no name supplied, the number and the name come from the backup.
                        if (accountName.Length == 0)
                        {
                            temNum = Convert.ToInt32(accountInfo.AccountNum);
                            accountName = accountInfo.AccountName;
                        }
                        try
                        {
                            if (this.RButtNew.Checked && (CurrentUser.IsAdmin && !CheckAccountNum(temNum.ToString())))
                            {
                                //新建账套账套数控制
                                if (IsAccountOver())
                                    return;
                                //清空对应的账套编号和名称
                                accountInfo.AccountId = Guid.NewGuid();
                                if (accountName.Length > 0)
                                {
                                    accountInfo.AccountName = accountName;
                                }

                                if (this.TxtBoxCode.Text.Trim().Length > 0)
                                {
                                    accountInfo.AccountNum = this.TxtBoxCode.Text.Trim();
                                    if (this.TxtBoxName.Text.Trim().Length > 50)
                                    {
                                        accountInfo.AccountName = this.TxtBoxName.Text.Trim().Substring(0, 50);
                                    }
                                    else
                                    {
                                        accountInfo.AccountName = this.TxtBoxName.Text.Trim();
                                    }
                                }
                                try
                                {
                                    // Any number outside the Int16 range (above 32767) or
                                    // non-numeric is logged, and temNum keeps its earlier value.
                                    temNum = Convert.ToInt16(accountInfo.AccountNum);
                                }
                                catch (System.Exception ex)
                                {
                                    UIPLogManager.Log(ex.Message);
                                    UIPLogManager.Log(ex.StackTrace);
                                }
                                //恢复保存时的路径
                                accountInfo.AccountPath = this.GetPath();
                                string newDsName = accMan.GetNewDsName(accountInfo.AccountNum);

                                accountInfo.DsName = newDsName;
                                this.accInfo = accountInfo;
                                UIPLogManager.Log("恢复帐套：开始环境检查" + newDsName + ":" + tempFile);

                                try
                                {
                                    UIPLogManager.Log("恢复帐套：开始恢复创建2" + newDsName + ":" + tempFile);
                                    //处理子账套传入的问题
                                    BeforeRestoreDBForCloudApp(newDsName);
                                    Dictionary<string, string> informationRes = new Dictionary<string, string>();
                                    try
                                    {
                                        UIPLogManager.Log("恢复帐套路径" + tempFile);
                                        // A backup that has a CCBackupId restores its extra data
                                        // through the retail account service, except when its
                                        // CCFunctions include BCRetail. In that case only a
                                        // message is set and the database restore continues. The
                                        // call is given dbName, which comes from the number chosen
                                        // on the page.
                                        if (!string.IsNullOrWhiteSpace(accInfo.CCBackupId))
                                        {
                                            if (!string.IsNullOrWhiteSpace(accInfo.CCFunctions) && accInfo.CCFunctions.Contains("BCRetail"))
                                            {
                                                string mess = "当前账套开通智慧零售, 零售数据不支持恢复!";
                                                this.Label4.Text = "<script language='javascript'>HideProcessBar();TalertOnServer('" + mess + "',5);</script>";
                                            }
                                            else
                                            {
                                                informationRes = _sMRetailAccountService.CCAccountUploadRestore(tempFile, accInfo.CCBackupId, dbName, accInfo.AccountName, accInfo.TaxCate.ToString());
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new Exception(ex.Message);
                                    }

                                    // The database is restored into the new data source, and then
                                    // the account record is created.
                                    BackService.RestoreDatabaseForWebCreate(newDsName, serviceFilePath, tempFile, strPath1, "");
                                    AccountServer.CreateAccount(accountInfo);
                                    ICloudAppService cloudService = Ufida.T.EAP.Aop.ServiceFactory.getService() as ICloudAppService;
                                    cloudService.AfterRestoreAccount(accountInfo.DsName);
                                    BackService.AfterRestoreDatabaseForCreate(accountInfo);
                                    AccountServer.UpdateAccountStatus(accountInfo.DsName, accountInfo.VersionNum);
                                    AddMultiCompanyClass(accountInfo.DsName);
                                    // Values returned by the extra-data restore overwrite the
                                    // matching account information entries. Without any,
                                    // UpdateUnOpenBCRetail is called instead.
                                    if (informationRes.Count > 0)
                                    {
                                        foreach (var item in informationRes.Keys)
                                        {
                                            IAccountOptionService optinService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccountOptionService;
                                            AccInformationDTO dto = optinService.GetAccountInfoByName(accInfo.DsName, item);
                                            dto.Value = informationRes[item];
                                            optinService.UpdateAccInformation(accInfo.DsName, dto, true);
                                        }
                                    }
                                    else
                                    {
                                        IAccountService svr = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccountService;
                                        svr.UpdateUnOpenBCRetail(accountInfo.DsName);
                                    }
                                    //缩短时间，先登录账套，再做相关处理
                                    this.AfterRestore();
                                    //恢复账套成功后向账套表中更新信息；
                                    _restoreSuccess = true;

                                    _accountNum = accountInfo.AccountNum;
                                    _accountName = accountInfo.AccountName;
                                    _accountVersion = accountInfo.VersionNum;
                                    _accountType = accountInfo.Version;
                                }
                                catch (SqlException)
                                {
                                    // A SQL error is reported as a database version mismatch; the
                                    // new database is not dropped in this case.
                                    this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + "');TalertOnServer('恢复失败，数据库版本不兼容，请检查SQL SERVER数据库版本！',5);</script>";
                                    return;
                                }
                                catch (PlatformException ex)
                                {
                                    UIPLogManager.Log("恢复帐套：" + ex.StackTrace);
                                    // Other failures drop the newly created database. As in
                                    // ResoreByBackPath, the Guid test always passes.
                                    if (accountInfo.AccountId.ToString() != String.Empty && newDsName != string.Empty)
                                        AccountServer.DeleteAccountDB(newDsName);
                                    this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", ex.ErrorCode) + @"',5);</script>";
                                    return;
                                }
                                catch (System.Exception ex)
                                {

                                    string mess = ex.Message;
                                    UIPLogManager.Log("恢复帐套：" + ex.StackTrace);
                                    if (accountInfo.AccountId.ToString() != String.Empty && newDsName != string.Empty)
                                        AccountServer.DeleteAccountDB(newDsName);
                                    if (ex.Message.Contains("i_EAP_Account_01"))
                                    {
                                        mess = string.Format("账套号{0}已经存在，请换个账套号。", accountInfo.AccountNum);
                                    }
                                    this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + mess.Replace("\r\n", "").Replace(" ", "").Replace("\\", "\\\\").Replace("'", "\\'") + @"',5);</script>";
                                    return;
                                }

                            }
                            else
                            {
                                UIPLogManager.Log("恢复帐套：开始恢复创建3" + dbName + ":" + tempFile);
                                // Overwrite mode restores into the data source of the chosen
                                // number and updates the record under temNum's unpadded string.
                                accountInfo.DsName = dbName;
                                this.accInfo = accountInfo;

                                //处理子账套传入的问题
                                BeforeRestoreDBForCloudApp(dbName);
                                BackService.RestoreDatabaseForWebCreate(dbName, serviceFilePath, tempFile, strPath1, "");
                                AccountServer.UpdateAccount(temNum.ToString(), accountInfo);
                                ICloudAppService cloudService = Ufida.T.EAP.Aop.ServiceFactory.getService() as ICloudAppService;
                                cloudService.AfterRestoreAccount(accountInfo.DsName);
                                BackService.AfterRestoreDatabaseForCreate(accountInfo);
                                AccountServer.UpdateAccountStatus(accountInfo.DsName, accountInfo.VersionNum);
                                AddMultiCompanyClass(accountInfo.DsName);
                                //缩短时间，先登录账套，再做相关处理
                                this.AfterRestore();
                                _restoreSuccess = true;

                                _accountNum = accountInfo.AccountNum;
                                _accountName = accountInfo.AccountName;
                                _accountVersion = accountInfo.VersionNum;
                                _accountType = accountInfo.Version;
                            }
                            if (!CurrentUser.IsAdmin)
                            {
                                oprtLog.AddLog(BringType.BankType, "SYS", "SYS0104", ResourceHelper.GetResourceValue("Account", "Account1406"), Status.UseType, "", "");
                            }

                            // After either branch succeeds, the extraction folder is deleted with
                            // its contents, and then the saved zip.
                            if (Directory.Exists(tempFile))
                                Directory.Delete(tempFile, true);
                            File.Delete(strPath2);
                            string credText = string.Empty;
                            #region "恢复成功后，如果用户设置了默认规则，前端会有提示说已启用规则"
                            credText = SetUserRule(accountInfo.DsName);
                            if (credText == null) credText = string.Empty;
                            ICSPService cspService = (ICSPService)ServiceFactory.getService();
                            if (cspService.CheckAccountHasOrg(accountInfo.DsName))
                            {
                                restorationSuccess = restorationSuccessCsp + credText;
                            }
                            else
                            {
                                restorationSuccess = restorationSuccess + credText;
                            }
                            #endregion
                            if (!CurrentUser.IsAdmin)
                                this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + restorationSuccess + @"',5);closeTalert=function(){RestoreChoose.UnRegisterPage();window.parent.location.replace('../../login.html');}</script>";
                            else
                                this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + restorationSuccess + @"',5);clickok=function(){ CloseWin(true); }</script>";
                        }
                        catch (PlatformException ex)
                        {
                            UIPLogManager.Log("恢复帐套：" + ex.StackTrace);
                            try
                            {
                                // A failure here removes only the saved zip; its delete errors are
                                // only logged.
                                if (File.Exists(strPath2))
                                    File.Delete(strPath2);
                            }
                            catch (System.Exception ex1)
                            {
                                UIPLogManager.Log("恢复帐套：" + ex1.StackTrace);
                            }
                            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", ex.ErrorCode) + @"',5);</script>";
                        }
                        catch (System.Exception ex)
                        {
                            UIPLogManager.Log("恢复帐套：" + ex.StackTrace);
                            try
                            {
                                if (File.Exists(strPath2))
                                    File.Delete(strPath2);
                            }
                            catch (System.Exception ex1)
                            {
                                UIPLogManager.Log(ex1.Message);
                                UIPLogManager.Log(ex1.StackTrace);
                            }
                            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ex.Message.Replace("'", "\\'") + @"',5);</script>";
                        }
                    }
                    else
                    {
                        // The session marks a remote upload. UnRegisterPage and RestoreFromServer
                        // read and clear TempPath.
                        TPContext.Current.Session["location"] = "remote";
                        TPContext.Current.Session["TempPath"] = string.Empty;
                        UIPLogManager.Log("恢复帐套：数据库服务器分离状态");
                        string remoteAccountNum = accountNum;
                        // Typed code and name override the chosen ones; the name is cut to 50
                        // characters.
                        if (this.TxtBoxCode.Text.Trim().Length > 0)
                        {
                            remoteAccountNum = this.TxtBoxCode.Text.Trim();
                        }
                        string remoteAccountName = accountName;
                        if (this.TxtBoxName.Text.Trim().Length > 0)
                        {
                            if (this.TxtBoxName.Text.Trim().Length > 50)
                            {
                                remoteAccountName = this.TxtBoxName.Text.Trim().Substring(0, 50);
                            }
                            else
                            {
                                remoteAccountName = this.TxtBoxName.Text.Trim();
                            }
                        }
                        try
                        {
                            //拷贝到template目录下的路径；
                            serviceFilePath = Request.MapPath("~") + "\\Templates\\" + path;

                            try
                            {
                                this.localFileUpload.SaveAs(serviceFilePath);
                                TPContext.Current.Session["TempPath"] = serviceFilePath;
                            }
                            catch (System.Exception ex)
                            {
                                UIPLogManager.Log("恢复帐套：" + ex.StackTrace);
                                this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ex.Message.Replace("'", "\\'") + @"',5);</script>";
                                return;
                            }
                            string tempFile = Regex.Replace(serviceFilePath, ".zip", string.Empty);

                            // The info is read before the check, so CheckEnvirement skips its own
                            // read because the number and name are already set.
                            BackupFileAdditionalInfo accountInfo = accountUpdate.GetLocalBackupFileAdditionalInfo(serviceFilePath, tempFile + "\\");
                            // Same pause-and-park logic as the local branch, but the parked
                            // backName is the unique file name, used by the stream restore.
                            if (!CheckEnvirement(ref accountInfo, serviceFilePath, tempFile, accountName, true))
                            {
                                if (!String.IsNullOrEmpty(this.HiddenFileName.Value))
                                {
                                    TPContext.Current.Session.Add("databaseName", accountInfo.DsName);
                                    TPContext.Current.Session.Add("tempFile", tempFile);
                                    TPContext.Current.Session.Add("backName", path);
                                    TPContext.Current.Session.Add("accountInfo", accountInfo);
                                    TPContext.Current.Session.Add("temNum", temNum);
                                    TPContext.Current.Session.Add("tempPath", serviceFilePath);
                                    TPContext.Current.Session.Add("IsRestoreAfterRefresh", true);
                                    TPContext.Current.Session.Add("IsNew", this.RButtNew.Checked);
                                }
                                _defaultAccNum = accountInfo.AccountNum;
                                return;
                            }
                            _defaultAccNum = accountInfo.AccountNum;
                            // When no name was typed or chosen, both the number and the name come
                            // from the backup.
                            if (remoteAccountName.Length == 0)
                            {
                                remoteAccountNum = accountInfo.AccountNum;
                                remoteAccountName = accountInfo.AccountName;
                            }
                            string newDsName = accMan.GetNewDsName(remoteAccountNum);
                            accountInfo.DsName = newDsName;
                            this.accInfo = accountInfo;
                            System.IO.Stream fileStream
                                = new System.IO.FileStream(serviceFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                            UIPLogManager.Log("开始恢复帐套：BackService.RestoreDatabaseForCreate");
                            //处理子账套传入的问题
                            BeforeRestoreDBForCloudApp(newDsName);

                            Dictionary<string, string> informationRes = new Dictionary<string, string>();
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(accInfo.CCBackupId))
                                {
                                    if (!string.IsNullOrWhiteSpace(accInfo.CCFunctions) && accInfo.CCFunctions.Contains("BCRetail"))
                                    {
                                        string mess = "当前账套开通智慧零售, 零售数据不支持恢复!";
                                        this.Label4.Text = "<script language='javascript'>HideProcessBar();TalertOnServer('" + mess + "',5);</script>";
                                    }
                                    else
                                    {
                                        informationRes = _sMRetailAccountService.CCAccountUploadRestore(tempFile, accInfo.CCBackupId, dbName, accInfo.AccountName, accInfo.TaxCate.ToString());
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(ex.Message);
                            }

                            // The upload is streamed to the backup service under the new data
                            // source name; the new-account radio's state is passed as the last
                            // argument.
                            BackService.RestoreDatabaseForCreate(newDsName, fileStream, path, remoteAccountNum, remoteAccountName, this.RButtNew.Checked);
                            fileStream.Flush();
                            fileStream.Close();
                            ICloudAppService cloudService = Ufida.T.EAP.Aop.ServiceFactory.getService() as ICloudAppService;
                            cloudService.AfterRestoreAccount(accountInfo.DsName);
                            BackService.AfterRestoreDatabaseForCreate(accountInfo);
                            AccountServer.UpdateAccountStatus(accountInfo.DsName, accountInfo.VersionNum);
                            // The uploaded copy is deleted as soon as the database is restored and
                            // the hooks have run.
                            File.Delete(serviceFilePath);
                            AddMultiCompanyClass(accountInfo.DsName);

                            if (informationRes.Count > 0)
                            {
                                foreach (var item in informationRes.Keys)
                                {
                                    IAccountOptionService optinService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccountOptionService;
                                    AccInformationDTO dto = optinService.GetAccountInfoByName(accInfo.DsName, item);
                                    dto.Value = informationRes[item];
                                    optinService.UpdateAccInformation(accInfo.DsName, dto, true);
                                }
                            }
                            else
                            {
                                IAccountService svr = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccountService;
                                svr.UpdateUnOpenBCRetail(accountInfo.DsName);
                            }

                            this.AfterRestore();

                            string credText = SetUserRule(accountInfo.DsName);
                            if (credText == null) credText = string.Empty;
                            ICSPService cspService = (ICSPService)ServiceFactory.getService();
                            if (cspService.CheckAccountHasOrg(accountInfo.DsName))
                            {
                                restorationSuccess = restorationSuccessCsp + credText;
                            }
                            else
                            {
                                restorationSuccess = restorationSuccess + credText;
                            }

                            _restoreSuccess = true;

                            _accountNum = accountInfo.AccountNum;
                            _accountName = accountInfo.AccountName;
                            _accountVersion = accountInfo.VersionNum;
                            _accountType = accountInfo.Version;
                        }
                        catch (System.Exception ex)
                        {
                            UIPLogManager.Log("开始恢复帐套：" + ex.StackTrace);
                            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ex.Message.Replace("'", "\\'") + @"',5);</script>";
                            return;
                        }

                        // Success alerts follow the same pattern as the other paths: non-admins
                        // are sent to login, admins close the dialog.
                        if (!CurrentUser.IsAdmin)
                            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + restorationSuccess + @"',5);closeTalert=function(){RestoreChoose.UnRegisterPage();window.parent.location.replace('../../Login.html');}</script>";
                        else
                            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + restorationSuccess + @"',5);clickok=function(){ CloseWin(true); }</script>";
                    }

                }
                else
                {
                    this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + noIdentifyFailed + @"',5);</script>";
                }
            }
            else
            {
                this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + noIdentifyFailed + @"',5);</script>";
            }
        }
    }

    /// <summary>
    /// Finishes a restore parked in session by RestoreFromClientUpFile once the user agrees to
    /// reuse the existing account number. It reads the stored upload, restores it locally without
    /// deleting, or remotely as a stream, then deletes the upload and reports. Any error, including
    /// a missing session value, is logged and clears the parked keys.
    /// </summary>
    private void RestoreByRecoverTheSameNameAccount()
    {
        try
        {
            string tempDsName = TPContext.Current.Session["databaseName"].ToString();
            string tempFile = TPContext.Current.Session["tempFile"].ToString();
            string backName = TPContext.Current.Session["backName"].ToString();
            BackupFileAdditionalInfo accountInfo = TPContext.Current.Session["accountInfo"] as BackupFileAdditionalInfo;
            string accNumber = TPContext.Current.Session["temNum"].ToString();
            string newTempPath = TPContext.Current.Session["tempPath"].ToString();
            bool isNew = TPContext.Current.Session["IsNew"] != null && Convert.ToBoolean(TPContext.Current.Session["IsNew"].ToString());

            AccountManager accountManager = new AccountManager();
            // The data source name is derived again from the backup's number: new when the user
            // had chosen a new account, existing otherwise. The stored databaseName is not used.
            if (isNew)
                tempDsName = accountManager.GetNewDsName(accountInfo.AccountNum);
            else
                tempDsName = accountManager.GetDsName(accountInfo.AccountNum);
            // Page_Load sets accInfo from the same session entry, so both references get the data
            // source that AfterRestore reads.
            if (accInfo != null)
            {
                accountInfo.DsName = tempDsName;
                this.accInfo.DsName = tempDsName;
            }

            UIPLogManager.Log("恢复帐套：开始恢复创建1" + tempDsName + ":" + tempFile);
            bool isLocal = IsLocal();
            if (isLocal)
            {
                BeforeRestoreDBForCloudApp(tempDsName);
                // Local mode restores the already unpacked folder without deleting it, runs the
                // "restoreaccount" post-processing here, and then updates the record.
                BackService.RestoreDatabaseWithoutDel(tempDsName, tempFile, backName);
                IAccountService svr = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccountService;
                svr.AccountProcessor(tempDsName, "restoreaccount", "operator");

                AccountServer.UpdateAccount(accountInfo.AccountNum, accountInfo);
            }
            else
            {
                // Remote mode streams the saved upload, passing isNew on to the service, then runs
                // the cloud, backup and status hooks.
                Stream fileStream = new FileStream(newTempPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                UIPLogManager.Log("开始恢复帐套：BackService.RestoreDatabaseForCreate");
                //处理子账套传入的问题
                BeforeRestoreDBForCloudApp(tempDsName);

                BackService.RestoreDatabaseForCreate(tempDsName, fileStream, backName, accountInfo.AccountNum, accountInfo.AccountName, isNew);
                fileStream.Flush();
                fileStream.Close();
                ICloudAppService cloudService = Ufida.T.EAP.Aop.ServiceFactory.getService() as ICloudAppService;
                cloudService.AfterRestoreAccount(accountInfo.DsName);
                BackService.AfterRestoreDatabaseForCreate(accountInfo);
                AccountServer.UpdateAccountStatus(tempDsName, accountInfo.VersionNum);
            }


            File.Delete(newTempPath);
            //缩短时间，先登录账套，再做相关处理
            this.AfterRestore();

            #region "恢复成功后，如果用户设置了默认规则，前端会有提示说已启用规则"
            string credText = SetUserRule(accountInfo.DsName);
            if (credText == null) credText = string.Empty;
            ICSPService cspService = (ICSPService)ServiceFactory.getService();
            if (cspService.CheckAccountHasOrg(tempDsName))
            {
                restorationSuccess = restorationSuccessCsp + credText;
            }
            else
            {
                restorationSuccess = restorationSuccess + credText;
            }
            #endregion

            if (!CurrentUser.IsAdmin)
            {
                // Here the account name is encoded with JavaScriptStringEncode rather than by
                // replacing quotes by hand.
                this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + HttpUtility.JavaScriptStringEncode(accountInfo.AccountName) + @"');TalertOnServer('" + restorationSuccess + @"',5);closeTalert=function(){RestoreChoose.UnRegisterPage();window.parent.location.replace('../../login.html');}</script>";
            }
            else
            {
                this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + HttpUtility.JavaScriptStringEncode(accountInfo.AccountName) + @"');TalertOnServer('" + restorationSuccess + @"',5);clickok=function(){ CloseWin(true); }</script>";
            }
        }
        catch (System.Exception ex)
        {
            UIPLogManager.Log(ex.Message);
            UIPLogManager.Log(ex.StackTrace);
            this.ClearSession();
        }
    }


    /// <summary>
    /// 检测选中的备份有效性
    /// </summary>
    /// <returns>若有效则返回账套号，否则返回null</returns>

    //判断备份文件正确性以及账套版本的正确性
    private bool CheckEnvirement(ref BackupFileAdditionalInfo accountInfo, string tempPath, string tempFile, string accountName, bool isDeleteBackupFile = true)
    {
        // Returns true only when the backup can be read, its product version type may be restored
        // into the current product, its version number is not newer than the installed patch, a
        // non-admin's backup is of their own account, and a new restore does not collide with an
        // existing number. Every false return leaves an alert in Label4. When isDeleteBackupFile
        // is set, most failure paths also delete the zip.
        try
        {
            // Info is read from the file only when the caller's object has neither a number nor a
            // name; the result replaces the caller's object through ref.
            if (accountInfo.AccountNum == null && accountInfo.AccountName == null)
            {
                accountInfo = accountUpdate.GetBackupFileAdditionalInfo(tempPath, tempFile + "\\", "");
            }
            if(accountInfo==null)
                throw new System.Exception(ResourceHelper.GetResourceValue("Account", "Account1443"));
        }
        catch (PlatformException ex)
        {
            try
            {
                if (isDeleteBackupFile && File.Exists(tempPath))
                    File.Delete(tempPath);
                // Directory.Delete without the recursive flag removes only an empty folder; an
                // error here is caught and logged.
                if (Directory.Exists(tempFile))
                    Directory.Delete(tempFile);
            }
            catch (System.Exception ex1)
            {
                UIPLogManager.Log(ex1.Message);
                UIPLogManager.Log(ex1.StackTrace);
            }
            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", ex.ErrorCode) + @"',5);</script>";
            return false;
        }
        catch (System.Exception ex)
        {
            try
            {
                if (isDeleteBackupFile && File.Exists(tempPath))
                    File.Delete(tempPath);
                if (Directory.Exists(tempFile))
                    Directory.Delete(tempFile);
            }
            catch (System.Exception ex1)
            {
                UIPLogManager.Log(ex1.Message);
                UIPLogManager.Log(ex1.StackTrace);
            }
            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ex.Message.Replace("\r\n", "").Replace(" ", "").Replace("\\", "\\\\").Replace("'", "\\'") + @"',5);</script>";

            return false;
        }
        //判断账套版本，只有账套版本等于/小于该附件产品线
        bool flag = false;
        IProductPolicy productService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IProductPolicy;
        try
        {
            // A version name that is not a VersionTypeEnum member throws, which is logged and
            // leaves flag false, so the backup is rejected.
            VersionTypeEnum bakVersionType = (VersionTypeEnum)Enum.Parse(typeof(VersionTypeEnum), accountInfo.Version);
            flag = productService.CanRestore(bakVersionType, CurrentUser.VersionType);
        }
        catch (System.Exception ex)
        {
            UIPLogManager.Log(ex.Message);
            UIPLogManager.Log(ex.StackTrace);
        }
        if (!flag)
        {
            try
            {
                if (isDeleteBackupFile && File.Exists(tempPath))
                    File.Delete(tempPath);
                if (Directory.Exists(tempFile))
                    Directory.Delete(tempFile);
            }
            catch (System.Exception ex)
            {
                UIPLogManager.Log(ex.Message);
                UIPLogManager.Log(ex.StackTrace);
            }
            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", "Account1444") + @"',5);</script>";
            return false;
        }
        //判断账套档案版本，小于或等于最新版本
        if (String.Compare(accountInfo.VersionNum, AccountManager.GetPatchVersionNum()) > 0)
        {
             //基础包版本不允许大于账套：请安装财务基础平台补丁，版本应大于等于{0}。
            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + String.Format(ResourceHelper.GetResourceValue("Account", "Account14531"), accountInfo.VersionNum)  + @"',5);</script>";
            return false;
        }

        if (!CurrentUser.IsAdmin)
        {
            //可以恢复当前账套；
            try
            {
                if (accountInfo != null)
                {
                    // A non-admin's backup must match their account number, account type and data
                    // source exactly; any difference rejects it with the same message.
                    if (CurrentUser.AccountNum == accountInfo.AccountNum
                        && CurrentUser.AccountType == accountInfo.AccountType
                        && CurrentUser.DataSource == accountInfo.DsName)
                    {

                    }
                    else
                    {
                        try
                        {
                            if (isDeleteBackupFile && File.Exists(tempPath))
                                File.Delete(tempPath);
                            if (Directory.Exists(tempFile))
                                Directory.Delete(tempFile);
                        }
                        catch (System.Exception ex)
                        {
                            UIPLogManager.Log(ex.Message);
                            UIPLogManager.Log(ex.StackTrace);
                        }
                        this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", "Account1445") + @"',5);</script>";
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        if (isDeleteBackupFile && File.Exists(tempPath))
                            File.Delete(tempPath);
                    }
                    catch (System.Exception ex)
                    {
                        UIPLogManager.Log(ex.Message);
                        UIPLogManager.Log(ex.StackTrace);
                    }
                    this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", "Account1445") + @"',5);</script>";
                    return false;
                }
            }
            catch 
            {
                try
                {
                    if (isDeleteBackupFile && File.Exists(tempPath))
                        File.Delete(tempPath);
                }
                catch (System.Exception ex)
                {
                    UIPLogManager.Log(ex.Message);
                    UIPLogManager.Log(ex.StackTrace);
                }
                this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + accountName.Replace("'", "\\'") + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", "Account1445") + @"',5);</script>";
                return false;
            }
        }

        //目的：关闭站点当前恢复账套时检测用户选择被占用的账套号
        //恢复时不包含ds值，以账套号做为判断条件
        accInfo = accountInfo;
        // An admin restoring as a new account with no typed code, into a number that already
        // exists, is asked to confirm. clickok shows the progress bar and calls RestoreAccount
        // with the backup's number and name, and clickcancel clears the parked session keys
        // through the ClearSession Ajax call.
        if (this.RButtNew.Checked && this.CurrentUser.IsAdmin && string.IsNullOrEmpty(this.TxtBoxCode.Text)
            && AccountServer.CheckIfExistAccount(accountInfo.AccountNum))
        {
            // A non-empty HiddenFileName is what makes RestoreFromClientUpFile park the upload in
            // session.
            this.HiddenFileName.Value = tempPath;
            this.Label4.Text = @"<script language='javascript'>HideProcessBar('" + HttpUtility.JavaScriptStringEncode(accountInfo.AccountNum) + @"');TalertOnServer('" + ResourceHelper.GetResourceValue("Account", "Account1458") + @"',1);clickok=function(){    var div = document.getElementById('ProcessBar');div.style.display = '';div.style.visibility = 'visible';RestoreAccount('" + HttpUtility.JavaScriptStringEncode(accountInfo.AccountNum) + @"','" + HttpUtility.JavaScriptStringEncode(accountInfo.AccountName) + @"')};clickcancel=function(){ RestoreChoose.ClearSession(); return false;};</script>";
            return false;
        }
        return true;
    }
    #endregion

    #endregion

    [AjaxPro.AjaxMethod]
    public void ClearSession()
    {
        // Removes the same eight keys that RestoreFromClientUpFile parks and Page_Load removes
        // after resuming; missing keys are skipped.
        if (TPContext.Current.Session["databaseName"] != null) TPContext.Current.Session.Remove("databaseName");
        if (TPContext.Current.Session["tempFile"] != null) TPContext.Current.Session.Remove("tempFile");
        if (TPContext.Current.Session["backName"] != null) TPContext.Current.Session.Remove("backName");
        if (TPContext.Current.Session["accountInfo"] != null) TPContext.Current.Session.Remove("accountInfo");
        if (TPContext.Current.Session["temNum"] != null) TPContext.Current.Session.Remove("temNum");
        if (TPContext.Current.Session["tempPath"] != null) TPContext.Current.Session.Remove("tempPath");
        if (TPContext.Current.Session["IsRestoreAfterRefresh"] != null) TPContext.Current.Session.Remove("IsRestoreAfterRefresh");
        if (TPContext.Current.Session["IsNew"] != null) TPContext.Current.Session.Remove("IsNew");
    }


    /// <summary>
    /// Pads the number to three digits as LoadAccounts does, so "7" selects the item "007". An
    /// empty list or an unknown number leaves the dropdown unchanged.
    /// </summary>
    private void SelectItem(string accountNum)
    {
        if(this.ddlAccount.EnumItems==null)
        { return; }
        accountNum = accountNum.PadLeft(3, '0');

        foreach (EnumItem item in this.ddlAccount.EnumItems)
        {
            if (item.Id == accountNum)
            {
                this.ddlAccount.Value = item.Id;
                this.ddlAccount.Text = item.Name;
                break;
            }
        }
    }
    #region 恢复属性设置
    /// <summary>
    /// Returns the free bytes of the first ready drive whose lowercased name, without its trailing
    /// backslash, occurs in the given root; for example root "d:\" matches drive "D:\" through
    /// "d:". With no match it returns 0.
    /// </summary>
    private ulong GetDiskLeftSpace(string pathRoot)
    {
        string driver = pathRoot.ToLower();
        ulong leftSpace = 0;
        // the disks as DriveInfo names them ("C:\" on Windows, "/" here; WMI is Windows only)
        foreach (DriveInfo moDisk in DriveInfo.GetDrives())
        {
            if (moDisk.IsReady && driver.Contains(moDisk.Name.TrimEnd('\\').ToLower()))
            {
                leftSpace = (ulong)moDisk.TotalFreeSpace;
                break;
            }
        }
        return leftSpace;

    }
    private string GetSysDisk()
    {
        // Falls back to the directory separator when the system folder path is empty.
        string system = Environment.GetFolderPath(Environment.SpecialFolder.System);
        // no system folder off Windows: the system is at the root
        return system.Length > 0 ? system : Path.DirectorySeparatorChar.ToString();
    }

    /// <summary>
    /// 获取数据库服务器文件的物理备份路径；
    /// </summary>
    /// <returns>恢复文件存放的路径</returns>
    private string GetPath()
    {
        // Remote mode asks the account service for the data path of the configured database
        // server, read through a share. Local mode, or an empty configuration table, uses the
        // login manager's GPath.
        DataTable dt = new DataTable();
        dt = BackService.GetConfigTable();
        bool isLocal = true;
        if (dt.Rows.Count > 0)
        {
            isLocal = Convert.ToBoolean(dt.Rows[0]["IsLocal"]);
            if (!isLocal)
            {
                IAccount accountService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccount;
                string dataBaseServer = Convert.ToString(dt.Rows[0]["DatabaseServer"]);
                string path = accountService.GetRemoteDBDataPath(dataBaseServer);//共享方式读取远程路径，不使用用户名密码
                return path;
            }
        }
        return EAP.Login.AccountManager.GPath;
    }

    // 新建账套超过标准，控制在恢复账套功能中添加账套时可以控制
    private bool IsAccountOver()
    {
        IAccountService svr = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccountService;
        // IsAccountExcessive is asked with false. When the limit is reached, the message is put
        // into Label4 and logged, and the callers return without restoring.
        bool isOver = svr.IsAccountExcessive(false);

        if (isOver)
        {
            string strMsg = ResourceHelper.GetResourceValue("Account", "Account1476");
            UIPLogManager.Log(strMsg);
            this.Label4.Text = @"<script language='javascript'>HideProcessBar();TalertOnServer('" + strMsg + @"',5);</script>";
        }
        return isOver;
    }

    #endregion

    #endregion
    // 当未知是否admin时先在此验证
    private bool IsLoginAndAdmin()
    {
        // The CurrentUser getter already throws SessionException for a user who is not logged in,
        // so this returns false only for a logged-in user who holds neither admin flag.
        if (!CurrentUser.IsLogin || (!CurrentUser.IsAccountAdmin && !CurrentUser.IsAdmin))
        {
            return false;
        }
        return true;
    }

    #region IsAccountOver
    /// <summary>
    /// In local mode the system drive needs at least 104857600 bytes (100 MiB) free; in remote mode
    /// the check always passes.
    /// </summary>
    [AjaxPro.AjaxMethod(AjaxPro.HttpSessionStateRequirement.ReadWrite)]
    public bool CheckSysDiskSpace()
    {
        //若当前userInfo为空或不是admin，则报错
        if (!this.IsLoginAndAdmin())
        {
            throw new SessionException();
        }
        //check system disk space
        string sysDisk = GetSysDisk();
        bool isLocal = IsLocal();
        //本地分离模式下校验
        if (isLocal)
        {
            ulong lefSize = GetDiskLeftSpace(Path.GetPathRoot(sysDisk));
            if (lefSize < 104857600)//控制100M
                return false;
        }
        return true;
    }

    #endregion

    #region 注销账套登录
    /// <summary>
    /// Signs the current user out completely: it clears the online status and mutex applications,
    /// unregisters the login, signs out of forms authentication and removes every session key. It
    /// returns false if any step throws; the error is logged.
    /// </summary>
    [AjaxPro.AjaxMethod(AjaxPro.HttpSessionStateRequirement.ReadWrite)]
    public bool UnRegisterPage()
    {
        //若当前userInfo为空或不是admin，则报错
        if (!this.IsLoginAndAdmin())
        {
            throw new SessionException();
        }
        #region Ajax注销账套登录
        bool result = true;
        try
        {
            IMutex mutex = (IMutex)Aop.ServiceFactory.getService();
            string sessionId = TPContext.Current.User.SessionID;
            UserOnlineStatusHelp.DeleteUserOnlineInfBySessionId(sessionId);//释放在线状态表
            //释放主从申请标志
            mutex.ClearApplyAsUser();
            TPContext.Current.Session["Skin"] = null;
            //取消账套登录状态
            Ufida.T.SM.Login.Interface.ILogin svr = (Ufida.T.SM.Login.Interface.ILogin)(Aop.ServiceFactory.getService());
            svr.UnRegister();
            FormsAuthentication.SignOut();

            ICollection keyList = TPContext.Current.Session.Keys;
            foreach (object keyString in keyList)
            {
                TPContext.Current.Session.Remove(Convert.ToString(keyString));
            }
            //恢复账套界面失去焦点时上传的附件，恢复完成或关闭时删除
            if (TPContext.Current.Session["TempPath"] != null)
            {
                string serverFilePath = TPContext.Current.Session["TempPath"].ToString();
                if (File.Exists(serverFilePath))
                {
                    File.Delete(serverFilePath);
                }
                string tempFile = Regex.Replace(serverFilePath, ".zip", string.Empty);
                if (Directory.Exists(tempFile))
                {
                    Directory.Delete(tempFile, true);
                }
            }
        }
        catch (System.Exception ex)
        {
            result = false;
            UIPLogManager.Log(ex.Message);
            UIPLogManager.Log(ex.StackTrace);
        }
        return result;

        #endregion
    }

    #endregion

    #region 释放验证文件 deletebackup

    /// <summary>
    /// Deletes one local backup through the backup service. It returns false and logs when the
    /// service throws.
    /// </summary>
    [AjaxPro.AjaxMethodAttribute]
    public bool DeleteBackUp(string backPath, string accountName, string backName)
    {
        //若当前userInfo为空或不是admin，则报错
        if (!this.IsLoginAndAdmin())
        {
            throw new SessionException();
        }
        bool blResult = false;
        try
        {
            BackService.DeleteBackup(backPath, accountName, backName);
            blResult = true;
        }
        catch (System.Exception ex)
        {
            blResult = false;
            UIPLogManager.Log(ex.Message);
            UIPLogManager.Log(ex.StackTrace);
        }
        return blResult;
    }

    /// <summary>
    /// Deletes one cloud backup through a freshly created IBack instance, with the same true/false
    /// result as DeleteBackUp.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public bool DeleteOssBackUp(string backPath, string accountName, string backName)
    {
        //若当前userInfo为空或不是admin，则报错
        if (!this.IsLoginAndAdmin())
        {
            throw new SessionException();
        }
        bool blResult = false;
        try
        {
            UIPLogManager.Log("开始删除备份");
            IBack backUP = (IBack)Ufida.T.EAP.Aop.ServiceFactory.getService();
            backUP.DeleteOssBackUp(backPath, accountName, backName);
            UIPLogManager.Log("备份删除完成");
            blResult = true;
        }
        catch (System.Exception ex)
        {
            blResult = false;
            UIPLogManager.Log(ex.Message);
            UIPLogManager.Log(ex.StackTrace);
        }
        return blResult;
    }

    #endregion

    #region "检查备份文件"
    /// <summary>
    /// Builds the path as ResoreByBackPath does but always appends .zip. It returns the backup's
    /// account number when that number already exists and null when it does not. An unreadable
    /// backup throws the invalid-backup message.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public string CheckAccount(string backPath, string fileName)
    {
        //若当前userInfo为空或不是admin，则报错
        if (!this.IsLoginAndAdmin())
        {
            throw new SessionException();
        }
        string filePath = (backPath.EndsWith(@"\") ? backPath : (backPath + "\\")) + fileName;
        string strPath1 = filePath + ".zip";
        string strPath = filePath;
        BackupFileAdditionalInfo accountInfo = accountUpdate.GetBackupFileAdditionalInfo(strPath1, strPath + "\\","");
        if (accountInfo == null)
            throw new System.Exception(ResourceHelper.GetResourceValue("Account", "Account1443"));
        if (AccountServer.CheckIfExistAccount(accountInfo.AccountNum))
        {
            return accountInfo.AccountNum;
        }
        else
        {
            return null;
        }
    }
    #endregion

    #region 校验账套号
    /// <summary>
    /// Also called on the server in the new-account paths, where the admin check has always passed
    /// first.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public bool CheckAccountNum(string accountNum)
    {
        //若当前userInfo为空或不是admin，则报错
        if (!this.IsLoginAndAdmin())
        {
            throw new SessionException();
        }
        return AccountServer.CheckIfExistAccount(accountNum);
    }
    #endregion

    #region 当关闭当前窗口时清除Mutex的SessionID
    /// <summary>
    /// requestUrl is not used; the fixed curMutexUrl is. With the cover radio checked, the lock for
    /// the dropdown's account is released; when the control is null, the lock without an account is
    /// released. An unchecked radio releases nothing. Errors give false.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public bool ClearMutexAsClose(string mnuCode, string requestUrl)
    {
        bool blResult = true;
        try
        {
            IMutex mutex = (IMutex)Aop.ServiceFactory.getService();
            string url = curMutexUrl;
            if (rdoCoverAccount != null)
            {
                if (rdoCoverAccount.Checked)
                    mutex.LogoutFunction(url, ddlAccount.Value, mnuCode);
            }
            else
                mutex.LogoutFunction(url, mnuCode);
        }
        catch
        {
            blResult = false;
        }
        return blResult;
    }
    /// <summary>
    /// Releases the lock for a specific account number; ResoreByBackPath calls it in its finally
    /// block. It is not exposed to Ajax.
    /// </summary>
    public bool ClearMutexAsClose(string mnuCode,string accNum, string requestUrl)
    {
        bool blResult = true;
        try
        {
            IMutex mutex = (IMutex)Aop.ServiceFactory.getService();
            string url = curMutexUrl;
            mutex.LogoutFunction(url, accNum, mnuCode);
        }
        catch
        {
            blResult = false;
        }
        return blResult;
    }
    #endregion

    #region 检查Mutex
    /// <summary>
    /// Returns "" when the lock was taken. Otherwise it returns the mutex message, or the exception
    /// message, for the client to show. The url argument is replaced by curMutexUrl.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public string CheckMutex(string url, string accNum, string functionTag)
    {
        IMutex mutex = Ufida.T.EAP.Aop.ServiceFactory.getService() as IMutex;
        try
        {
            try
            {
                // Removes padding ("007" becomes "7"); a value that does not fit Int16 is logged
                // and used as it was given.
                accNum = Convert.ToInt16(accNum).ToString();
            }
            catch (System.Exception ex)
            {
                UIPLogManager.Log(ex.Message);
                UIPLogManager.Log(ex.StackTrace);
            }
            if (string.Compare(functionTag, "SYS0104", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                //恢复账套时检查用户是否还能恢复账套，又可能前期添加账套添加了很多，当用户再添加时，不能再添加
                //而在这个时候去还原账套将可能两个都能进去，账套很容易出现问题
                mutex.CheckUserFunction(accNum);
            }
            string newUrl = curMutexUrl;
            mutex.RegisterFunction(newUrl, accNum, functionTag);
        }
        catch (MutexException ex)
        {
            return ex.MutexMessage;
        }
        catch (System.Exception ex)
        {
            return ex.Message;
        }
        return "";
    }
    [AjaxPro.AjaxMethod]
    public void LogOutFunction(string url, string accNum, string functionTag)
    {
        // Normalizes the number as CheckMutex does and releases its lock under curMutexUrl;
        // nothing happens when the mutex service cannot be obtained.
        IMutex mutex = Ufida.T.EAP.Aop.ServiceFactory.getService() as IMutex;
        if (mutex != null)
        {
            try
            {
                accNum = Convert.ToInt16(accNum).ToString();
            }
            catch (System.Exception ex)
            {
                UIPLogManager.Log(ex.Message);
                UIPLogManager.Log(ex.StackTrace);
            }
            string newUrl = curMutexUrl;
            mutex.LogoutFunction(newUrl, accNum, functionTag);
        }
    }
    #endregion

    #region 判断当前文件是否合法
    [AjaxPro.AjaxMethod]
    public int CheckFileIsValidate(string serverFilePath)
    {
        //若当前userInfo为空或不是admin，则报错
        if (!this.IsLoginAndAdmin())
        {
            throw new SessionException();
        }
        // This local variable hides the accountUpdate field of the same name.
        IVersionUpdate accountUpdate = (IVersionUpdate)Ufida.T.EAP.Aop.ServiceFactory.getService();
        return accountUpdate.CheckFileIsValidate(serverFilePath);
    }

    #endregion

    /// <summary>
    /// Post-restore steps driven by accInfo. It resets the log backup path, runs the app store and
    /// cloud-app hooks (logging any error), refreshes a non-admin's session, enum, voucher, account
    /// info and privilege caches for the restored data source, and finally checks and syncs the
    /// cloud enterprise.
    /// </summary>
    private void AfterRestore()
    {
        string dataSource = accInfo.DsName;
        IOperationLogService svr = Ufida.T.EAP.Aop.ServiceFactory.getService() as IOperationLogService;
        svr.ResetLogBakPathAuto(dataSource);
        IAppStoreService svrAppStore = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAppStoreService;
        try
        {
            //此后置只有产品安装独立部署场景需要
            if (accInfo == null||string.IsNullOrEmpty(dataSource))
            {
                UIPLogManager.Log("恢复帐套：恢复账套后置操作出错 AccountName为空");
                return;
            }
            else
            {
                svrAppStore.AfterRecoveryAccount(dataSource);
                UIPLogManager.Log("恢复帐套：恢复账套后置操作 AccountName:" + accInfo.AccountName);
                AfterRestoreDBForCloudApp(dataSource);
            }
        }
        catch (System.Exception ex)
        {
            UIPLogManager.Log("恢复帐套：恢复账套后置操作失败 AccountName:" + accInfo.AccountName + "\r\n" + ex.Message);
        }

        UserInfo user = this.CurrentUser;
        if (!user.IsAdmin)
        {
            // Non-admins stay logged in to the account that was just restored, so their cached
            // state is refreshed and their cloud app state is reset to unopened.
            AjaxEnumService.Refresh();
            user.OpenCloudAppState = (int)OpenCloudAppState.Unopen;
            IAccount accountService = Aop.ServiceFactory.getService() as IAccount;
            accountService.SetSession(user);
            VoucherHelper.Refresh();
            IAccountOptionService service = Aop.ServiceFactory.getService() as IAccountOptionService;
            service.ClearAccountInfoCache(accInfo.DsName);
            IPrivilegeCacheService privilegeService = Aop.ServiceFactory.getService() as IPrivilegeCacheService;
            privilegeService.ClearPrivilegeCache(accInfo.DsName);
        }

        IAccountService accountService1 = Aop.ServiceFactory.getService() as IAccountService;
        accountService1.CheckAndSyncCloudEnterprise(dataSource, (Ufida.T.SM.DTO.BusinessInfo)null, "");

    }


    private void BeforeRestoreDBForCloudApp(string dataSource)
    {
        // Runs only in cover mode, or when neither the cover nor the new radio is visible. It uses
        // accInfo.DsName instead of its argument, so callers set accInfo first; errors are logged
        // and the restore continues.
        if ((rdoCoverAccount.Visible && rdoCoverAccount.Checked) || (!rdoCoverAccount.Visible && !RButtNew.Visible))
        {
            ICloudAppService service = Aop.ServiceFactory.getService() as ICloudAppService;
            try
            {
                service.BeforeRestoreAccount(accInfo.DsName);
            }
            catch (System.Exception ex)
            {
                UIPLogManager.Log(ex.Message);
            }
        }
    }

    private void AfterRestoreDBForCloudApp(string dataSource)
    {
        // Like the before-hook, this reads accInfo.DsName rather than its argument, and any error
        // is only logged.
        ICloudAppService service = Aop.ServiceFactory.getService() as ICloudAppService;
        try
        {
            service.AfterRestoreAccount(accInfo.DsName);
        }
        catch (System.Exception ex)
        {
            UIPLogManager.Log(ex.Message);
        }
    }


    /// <summary>
    /// Requires a logged-in admin or account admin, then returns IAccountService.IsDechRds as it
    /// is.
    /// </summary>
    [AjaxPro.AjaxMethod]
    public bool IsDechRds()
    {
        //若当前userInfo为空或不是admin，则报错
        if (!this.IsLoginAndAdmin())
        {
            throw new SessionException();
        }

        // 实例化账套服务
        IAccountService service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccountService;

        // 调用是否单数据服务账套并返回
        bool isRds = service.IsDechRds();
        return isRds;
    }
}
