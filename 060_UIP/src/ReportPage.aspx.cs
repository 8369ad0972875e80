/*
 * Code-behind for the report page, run at every load. Page_Load picks one of two near-identical
 * load paths, depending on whether the request comes from the browser that TUFOPrintHelper
 * recognises. Each path sets script paths, reads query-string parameters into inherited fields,
 * checks the logged-in user, looks up the user's current filter plan, validates the page id and
 * registers the page for AjaxPro callbacks. On the first request it builds the toolbar HTML from
 * buttons supplied by the operation service, filtered by read rights, export rights and a fixed
 * name list. Results go into inherited string fields: script paths, toolbar markup and inline
 * script snippets.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using AjaxPro;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.UIP; 
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.QueryExt.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.Print.Utils;

[AjaxPro.AjaxNamespace("ReportPage")]
public partial class FormReport_ReportPage : Ufida.T.TUFO.FormReport.UIP.FormReportControlerBase, IRequiresSessionState
{
    /// <summary>
    ///  获取或设置个性化配置对象，包括已登陆用户个性化配置对象，已登陆用户指页面访问用户，
    ///  不是<see cref='System.Web.Profile.DefaultProfile.UserName'/> 指定的用户。
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            // The "as" cast yields null when the context profile is not a DefaultProfile, so
            // callers must allow for a null profile.
            return Context.Profile as DefaultProfile;
        }
    }

    /// <summary>
    /// 获取<see cref='System.Web.HttpApplication'/> 对象（其中包括应用程序级内部事件）。
    /// </summary>
    /// <remarks>
    /// 在 Global.asax 文件中以编程方式创建事件处理程序时，使用 ApplicationInstance 属性引用当前应用程序实例。
    /// 无法以声明方式创建此类处理程序，如果使用 ApplicationInstance 属性访问 Global.asax 文件中的内部事件，将导致引发异常。
    /// 若要以声明方式创建处理程序，必须使用 http://applicationinstance/eventname 语法。
    /// </remarks>
    protected new HttpApplication ApplicationInstance
    {
        get
        {
            // Reads straight from the current HttpContext, so it is only meaningful during a
            // request.
            return Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// 界面操作左侧按钮HTML模板。
    /// </summary>
    private const string cmdBtnTemplate = @"<li><DIV style=""TEXT-ALIGN: center; WIDTH: 100px; OVERFLOW: hidden"" id=""$cmdid$"" class=default_radbutton_normal title=""$title$"" onmouseout=""this.className='pagebtn_mouseout'"" onmouseover=""this.className='pagebtn_mouseover'"" ><a class=""rptButton"" id=""$cmdid$"" title=""$title$"" name=""cbButton"" onclick=""onRptBtnClickEvent();""><img src=""$img$"" width=""16"" height=""16""></a></div></li>";
    
    /// <summary>
    /// 模型特供版专用：菜单命令按钮的名称。
    /// </summary>
    private const string rightBtnNamesOfMC = @",cmdExport,cmdFilePrintPreview,cmdFilePrint,Export,PrintView,Print,cmdEditCut,cmdEditCopy,Cut,Copy,PageSet,cmdFileSave,Save,SendEmail,";
    /// <summary>
    /// Hidden by InitHelp when the page is in report-data mode; DivHelp2 is hidden in the other
    /// modes.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlGenericControl DivHelp;
    protected System.Web.UI.HtmlControls.HtmlGenericControl DivHelp2;

    protected System.Web.UI.HtmlControls.HtmlForm form1;


    /// <summary>
    ///  追加公式时，缓存公式对应的初始值，这样可以减少从服务器获取公式初始值的次数。
    /// </summary>
    private Dictionary<string, string> dicFormulaValue = null;

    /// <summary>
    /// 是否开启参数化参数功能
    /// </summary>
    protected bool IsCarryPerioded;


    /// <summary>
    /// 目标位置活动工作表，用于公式中的“Cells.Value”取值
    /// </summary>
    private int curSheet = 1;

    #region 页面内部方法

    /// <summary>
    /// 核实请求中的参数合法性：参数模板参数合法性。
    /// </summary>
    private void ValidateParameter(string infoId)
    {
        // Only template mode is checked; report-data requests pass through unchanged.
        if (base.CurrentOperatorType == OperatorType.Template)
        {
            ReportTemplateBasicDTO templateBasic = templateService.GetTemplateBasicByID(infoId);
            // A missing template, or one with an empty name, stops the request after registering a
            // client-side alert.
            if (templateBasic == null || templateBasic.Name.Length < 1)
            {
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), string.Empty, "<script language=\"javascript\" type=\"text/javascript\" > Talert('模版不存在!',5);</script>");
                // In classic ASP.NET, Response.End raises ThreadAbortException, so the return that
                // follows is not normally reached and the rest of the load is skipped.
                Response.End();
                return;
            }
            ReportTypeDTO reportType_Rtn = reportType.GetReportTypeByID(templateBasic.TypeID);
            // The template's report type decides the subsystem. This must run before
            // GetListToolBar and InitHelp, which read CurrentSubSys.
            base.SetSubSys(reportType_Rtn.SubSysId);
        }
    }

    /// <summary>
    /// 获取工具条列表
    /// </summary>
    /// <returns></returns>
    private List<ToolButtonInfo> GetListToolBar()
    {
        // The menu code chosen here drives both the read-right check and the level-1 button query
        // below.
        string menuCode = string.Empty;

        //做报表,模板
        if (base.CurrentOperatorType == OperatorType.Template)
            if (base.CurrentSubSys == ReportSubSysDTO.GL)
                menuCode = "FIR01";
            else
                menuCode = base.CurrentSubSys + "FIR01";
        //如果GUID有效
        else if (PageCommon.IsGuidValidate(PageId))
        {
            //从报表取得模板ID，取种类ＩＤ
            if (action.ToLower() != "querycreate")
            {
                ReportBasicDTO report = _IReportInterface.GetReportBasicByID(PageId);

                ReportTemplateBasicDTO templateDto = new ReportTemplateBasicDTO();
                //如果模板编号为GUID
                if (PageCommon.IsGuidValidate(report.TemplateId))
                    templateDto = templateService.GetTemplateBasicByID(report.TemplateId);
                //如果模板编号为GUID
                else if (PageCommon.IsGuidValidate(templateId))
                    templateDto = templateService.GetTemplateBasicByID(templateId);
                // If neither id is a GUID, the freshly constructed DTO is used, and the menu code
                // is that DTO's default value.
                menuCode = templateDto.MenuCode;
            }
            else
            {
                ReportTemplateBasicDTO templateDto = new ReportTemplateBasicDTO();
                templateDto = templateService.GetTemplateBasicByID(PageId);
                menuCode = templateDto.MenuCode;
            }
        }

        bool exportAuth = false;
        IHoldFunctionAuthService _IHoldFunctionAuthService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IHoldFunctionAuthService;
        // The user needs the "Read" right on the resolved menu code; without it, the exception
        // below propagates through CreatePageToolBar and InitForm out of the page load.
        exportAuth = _IHoldFunctionAuthService.IsHasAuth(base.CurrentUser.UserID,menuCode, "Read");
        if (!exportAuth)
        {
            throw new Exception("没有报表操作权限！");
        }

        // Level 1 of the menu's buttons is requested here; CreatePageToolBar only scans these for
        // export buttons.
        List<ToolButtonInfo> toolButtonList = _IOperationService.GetButtons(menuCode, 1, false) as List<ToolButtonInfo>;
        return toolButtonList;
    }

    /// <summary>
    /// 初始化前端页面依赖Js。
    /// </summary>
    private void InitRelyJs()
    {
        // The same browser test as in Page_Load, so the script set always matches the chosen load
        // path.
        if (TUFOPrintHelper.IsTplusBrowser())
        {
            // The recognised-browser branch loads scripts from js/, clears billOneJsPath and does
            // not assign billOneHelperJsPath or onload.
            pageCommonJsPath = "js/PageCommon.js";
            reportPageJsPath = "js/ReportPage.js";
            reportPageBaseJsPath = "js/ReportPageBase.js";
            reportPageExtendJsPath = "js/ReportPageExtend.js";
            windowbaseJsPath = "js/windowbase.js";
            reportPage_New_1_JsPath = "js/migrateJs/ReportPage/ReportPage_New_2.js";
            reportPage_New_2_JsPath = "js/migrateJs/ReportPage/ReportPage_New_3.js";
            //引用单据化Js。
            billOneJsPath = string.Empty;

            // In this branch the block-comment delimiters go into close_left/close_right; the
            // other branch assigns them to close_left_old/close_right_old instead.
            close_left = "/*";
            close_right = "*/";
            // The two branches set opposite sizes: zero here, full size in the other branch.
            style = "width: 0%; height: 0%";

        }
        else
        {
            // The other branch takes its scripts from the FormReport_New folder and also sets the
            // BillOne helper paths and an onload script.
            pageCommonJsPath = "FormReport_New/PageCommon.js";
            reportPageJsPath = "FormReport_New/ReportPage.js";
            reportPageBaseJsPath = "FormReport_New/ReportPageBase.js";
            reportPageExtendJsPath = "FormReport_New/ReportPageExtend.js";
            windowbaseJsPath = "FormReport_New/windowbase.js";
            reportPage_New_1_JsPath = "FormReport_New/migrateJs/ReportPage/ReportPage_New_2.js";
            reportPage_New_2_JsPath = "FormReport_New/migrateJs/ReportPage/ReportPage_New_3.js";

            billOneJsPath = "js/BillOneHelper/BillOne.js";
            //引用单据化Js。
            billOneHelperJsPath = "js/BillOneHelper/BillOneHelper.js";
            onload = "FormReport_New/onloadJs/onload.js";

            style = "width: 100%; height: 100%";

            close_left_old = "/*";
            close_right_old = "*/";
        }
    }
    #endregion

    #region 事件方法
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both paths share the same steps. They differ only in InitPageData versus
        // InitPageData_New, and in the print script: the new path prefixes it with await.
        bool isTplusBrowser = TUFOPrintHelper.IsTplusBrowser();
        if (isTplusBrowser)
        {
            Page_Load_Old(sender, e);
        }
        else
        {
            Page_Load_New(sender, e);
        }
    }
    /// <summary>
    ///  初始化页面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Page_Load_Old(object sender, EventArgs e)
    {
        // Script paths are set before the user check, so they are in place even when the load
        // stops early.
        InitRelyJs();

        cellName = PageCommon.GetCellName();

        //获取服务
        if (base.CurrentUser == null)
        {
            // Without a logged-in user, the base handler deals with the request and nothing else
            // on the page is initialised.
            base.HandleException();
            return;
        }

        IAccount service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccount;
        // CurrentUser is dereferenced here after the null check above.
        IsCarryPerioded = service.IsCarryPerioded(base.CurrentUser.DataSource);

        #region 参数

        // Must run before anything below, because action, PageId and the print and operation flags
        // are all read from the query string here.
        InitParameter();

        clientPageId = PageId;

        // The service is resolved through the service factory and cast with "as", so a factory
        // returning another type gives null.
        ISearchService _service = Ufida.T.EAP.Aop.ServiceFactory.getService() as ISearchService;

        //新增的时候模板编号和报表编号是一致的。
        string templateId = PageId;

        //如果不是新增，则报表编号和模板编号不一样，在url传过来模板编号，在d.infoid栏位获取相应的报表编号。
        if (string.Compare(action, "queryCreate", StringComparison.OrdinalIgnoreCase) != 0 && base.CurrentOperatorType == OperatorType.ReportData)
        {
            //报表编号
            templateId = HttpGetter.GetString("TemplateID");
        }

        // Runs before PageId is checked as a GUID. True only for the queryCreate action, which
        // selects the QueryCreate keyword type in hasRight instead of ExportExcel.
        toDispplayMcButton = hasRight(string.Compare(action, "queryCreate", StringComparison.OrdinalIgnoreCase) == 0);

        //获取安全过滤方案
        SearchPlanInfo spInfo = _service.GetCurrentSearchPlan("TUFO_" + templateId, SearchStyle.Filter, base.CurrentUser.UserID);
        // "-1" marks that the user has no current filter plan.
        if (spInfo == null) searchPlanID = "-1"; else searchPlanID = spInfo.ID.ToString();

        //检测报表编号
        if (!PageCommon.IsGuidValidate(PageId))
        {
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), string.Empty, "<script language=\"javascript\" type=\"text/javascript\" > Talert('参数错误!',5);</script>");
            Response.End();
        }

        // Random.Next excludes the upper bound, so the value lies between -100000 and -50001, e.g.
        // "-73210". A new Random is seeded per call.
        updateId = new Random().Next(-100000, -50000).ToString();

        // An empty action defaults to "Modify". This happens after the queryCreate comparisons
        // above, which therefore saw the empty value.
        if (action.Length < 1)
            action = "Modify";

        // In template mode this may end the request; otherwise it sets the subsystem used by
        // InitHelp and the toolbar.
        ValidateParameter(PageId);

        #endregion

        // CreateEvent and ActionEvent are called here, before the initialisation steps that
        // follow.
        CreateEvent();
        ActionEvent();

        #region 初始化

        // Runs on every request, including postbacks, like the other steps in this region.
        InitFormulaBox();

        InitAjax();

        InitHelp();

        // This sets the templateId field; the local templateId declared above only serves the
        // search-plan lookup.
        if (base.CurrentOperatorType == OperatorType.ReportData && string.Compare(action, "queryCreate", StringComparison.OrdinalIgnoreCase) == 0)
        {
            this.templateId = PageId;
        }

        RegTask();
        #endregion

        // Menus, toolbars and page data are built only on the first request; postbacks keep what
        // the page already holds.
        if (!Page.IsPostBack) //初始化页面显示：菜单和工具条
        {
            InitForm();
            InitPageData();
        }

        // printIds is escaped for a JavaScript string literal before being placed inside the
        // generated Printing call. For example, a value containing a quote becomes \" in the
        // script.
        if (printFlag.ToLower() == "print")
        {
            printString = "Printing(\"" + HttpUtility.JavaScriptStringEncode(printIds) + "\");";
        }

        // An "operation" value of "save" in any letter case turns on the merged-save script.
        if (operation.ToLower() == "save")
        {
            CreateMergerSave();
        }

        InitExtendJs();
    }

    private void Page_Load_New(object sender, EventArgs e)
    {
        // The same sequence as Page_Load_Old; keep the two in step when changing either.
        InitRelyJs();

        cellName = PageCommon.GetCellName();

        //获取服务
        if (base.CurrentUser == null)
        {
            base.HandleException();
            return;
        }

        IAccount service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IAccount;
        IsCarryPerioded = service.IsCarryPerioded(base.CurrentUser.DataSource);

        #region 参数

        InitParameter();

        clientPageId = PageId;

        ISearchService _service = Ufida.T.EAP.Aop.ServiceFactory.getService() as ISearchService;

        //新增的时候模板编号和报表编号是一致的。
        string templateId = PageId;

        //如果不是新增，则报表编号和模板编号不一样，在url传过来模板编号，在d.infoid栏位获取相应的报表编号。
        if (string.Compare(action, "queryCreate", StringComparison.OrdinalIgnoreCase) != 0 && base.CurrentOperatorType == OperatorType.ReportData)
        {
            //报表编号
            templateId = HttpGetter.GetString("TemplateID");
        }

        // As in the old path, a true result keeps the buttons named in rightBtnNamesOfMC.
        toDispplayMcButton = hasRight(string.Compare(action, "queryCreate", StringComparison.OrdinalIgnoreCase) == 0);

        //获取安全过滤方案
        SearchPlanInfo spInfo = _service.GetCurrentSearchPlan("TUFO_" + templateId, SearchStyle.Filter, base.CurrentUser.UserID);
        if (spInfo == null) searchPlanID = "-1"; else searchPlanID = spInfo.ID.ToString();

        //检测报表编号
        if (!PageCommon.IsGuidValidate(PageId))
        {
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), string.Empty, "<script language=\"javascript\" type=\"text/javascript\" > Talert('参数错误!',5);</script>");
            Response.End();
        }

        updateId = new Random().Next(-100000, -50000).ToString();

        if (action.Length < 1)
            action = "Modify";

        ValidateParameter(PageId);

        #endregion

        CreateEvent();
        ActionEvent();

        #region 初始化

        InitFormulaBox();

        InitAjax();

        InitHelp();

        if (base.CurrentOperatorType == OperatorType.ReportData && string.Compare(action, "queryCreate", StringComparison.OrdinalIgnoreCase) == 0)
        {
            this.templateId = PageId;
        }

        RegTask();
        #endregion

        if (!Page.IsPostBack) //初始化页面显示：菜单和工具条
        {
            InitForm();
            // The only load step that differs from the old path, apart from the awaited print
            // script below.
            InitPageData_New();
        }

        if (printFlag.ToLower() == "print")
        {
            // Same escaping as the old path. The call is prefixed with await and stored in a
            // separate field for the new scripts.
            printString_New = "await Printing(\"" + HttpUtility.JavaScriptStringEncode(printIds) + "\");";
        }

        if (operation.ToLower() == "save")
        {
            CreateMergerSave();
        }

        InitExtendJs();
    }

    /// <summary>
    /// 初始化二级菜单事件
    /// </summary>
    private void InitHelp()
    {
        // Each mode registers its own help-menu extension type and hides the help block that
        // belongs to the other mode.
        if (base.CurrentOperatorType == OperatorType.ReportData)
        {
            //增加二级菜单实现扩展点
            GetExtendScript(base.CurrentSubSys, this.PageId, Report_ClientExtendDTO.ReportExtendType.REPORTDATAHELPMENU);
            DivHelp.Style.Add("display", "none");
        }
        else
        {
            //增加二级菜单实现扩展点
            GetExtendScript(base.CurrentSubSys, this.PageId, Report_ClientExtendDTO.ReportExtendType.REPORTHELPMENU);
            DivHelp2.Style.Add("display", "none");
        }
    }

    /// <summary>
    /// 初始化公式输入下拉列表框
    /// </summary>
    private void InitFormulaBox()
    {
        //报表数据状态下隐藏公式组件
        if (base.CurrentOperatorType == OperatorType.ReportData)
        {
            // These fields hold raw HTML attribute text. In other modes they keep whatever value
            // they already had.
            this.formulsTextVisible = "style=\"display:none\"";
            this.formulaDisabled = "disabled=\"true\" ";
        }
    }

    /// <summary>
    /// 注册Ajax调用
    /// </summary>
    private void InitAjax()
    {
        // A registration failure is passed to the exception handler chosen for that exception,
        // instead of ending the load.
        try
        {
            //调用AjaxPro的RegisterTypeForAjax方法用于在后台调用类，注册此类（加入AJAX的CALL BACK机制）。
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FormReport_ReportPage));
        }
        catch (Exception ex)
        {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this);
        }
    }

    /// <summary>
    /// 合并保存
    /// </summary>
    private void CreateMergerSave()
    {
        // Both variants are always set together; each load path's scripts use the matching one.
        mergersave = "MergerSaving();";
        mergersave_new = "await MergerSaving();";
    }
    #endregion

    #region 初始化
    /// <summary>
    ///  初始化传递过来的参数信息
    /// </summary>
    protected void InitParameter()
    {
        // Each value is read by query-string name; note that infoId feeds PageId and opFlag feeds
        // exptFlag.
        action = HttpGetter.GetString("action");
        PageId = HttpGetter.GetString("infoId");
        printFlag = HttpGetter.GetString("printFlag");
        exptFlag = HttpGetter.GetString("opFlag");
        reportName = HttpGetter.GetString("reportName");
        printIds = HttpGetter.GetString("printIds");
        operation = HttpGetter.GetString("operation");
        taskId = HttpGetter.GetString("taskId");
    }

    protected override void InitForm()
    {
        // The menu comes before the toolbar. CreatePageToolBar calls GetListToolBar, which may
        // throw when the user lacks read rights.
        InitMenu();

        CreatePageToolBar();
    }

    /// <summary>
    /// 初始化菜单
    /// </summary>
    private void InitMenu()
    {
        InitReportMenu();
    }
    /// <summary>
    /// 判断有没有查询权限
    /// </summary>
    /// <param name="isCreate">是否为打开查询增页面</param>
    /// <returns>true为有权限，false为无权限</returns>
    private bool hasRight(bool isCreate)
    {
        // Defaults to true, so template mode, and report data when isBuyMC returns true, always
        // allow the buttons.
        bool rtn = true;

        if (base.CurrentOperatorType == OperatorType.ReportData)
        {
            //当前是模型
            bool isJustMC = Ufida.T.FI.FIUtils.isBuyMC();
            if (!isJustMC)
            {
                int keywordId = 0;
                // When PageId is not an integer, TryParse leaves keywordId at 0, and that value
                // goes to the keyword check.
                int.TryParse(PageId, out keywordId);
                IKeyWords keyWordsService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IKeyWords;
                // The result is negated: finding a "KeyAccount" search item of the requested data
                // type means the right is missing.
                rtn = !keyWordsService.HasReportSearchItem(keywordId, "KeyAccount", isCreate ? ReportKeyWordsDataTypeDTO.QueryCreate : ReportKeyWordsDataTypeDTO.ExportExcel);//是否因为没权限的原因导致不显示
            }
        }
        return rtn;
    }

    /// <summary>
    /// 获取工具栏按钮
    /// </summary>
    private void CreatePageToolBar()
    {
        // The page's menu code selects the level-2 buttons drawn on the toolbar. The level-1 list
        // comes from GetListToolBar, which also enforces the read right.
        string menuCode = CreateMenuCodeForPage();

        List<ToolButtonInfo> menuToolBarList = this.GetListToolBar();

        List<ToolButtonInfo> mainToolBarList = _IOperationService.GetButtons(menuCode, 2, false) as List<ToolButtonInfo>;

        StringBuilder generalToolBarSb = new StringBuilder();
        StringBuilder formatToolBarSb = new StringBuilder();
        StringBuilder designToolBarSb = new StringBuilder();
        string sbtemp = string.Empty;

        int index = 0;

        string selectHtmlTemp;

        bool exportAuth = false;

        foreach (ToolButtonInfo info in menuToolBarList)
        {
            // The name is lowered before the test, so any name containing "export" in any case,
            // such as "cmdExport", grants export rights here.
            if (info.Name.ToLower().IndexOf("export") > -1 || info.Name.ToLower() == "export")
            {
                exportAuth = true;
            }
        }

        #region 清除列表对象中的导出功能按钮
        // The level-1 list is only used to decide exportAuth, so it is emptied once that flag is
        // known.
        menuToolBarList.Clear();
        #endregion

        foreach (ToolButtonInfo info in mainToolBarList)
        {

            // Buttons named in rightBtnNamesOfMC are kept only when hasRight returned true. For
            // example, "Print" is dropped when toDispplayMcButton is false.
            if (toDispplayMcButton || (rightBtnNamesOfMC.IndexOf(string.Format(",{0},", info.Name)) <= -1))
            {
                // Export buttons pass only if a level-1 button granted export rights; other names
                // always pass this test.
                if (exportAuth || info.Name.ToLower().IndexOf("export") <= -1)
                {
                    if (info.Name.ToLower().IndexOf("cmdunmergecell") <= -1) //跳过 “取消合并 ”按钮
                    {
                        // ToolTip carries an image path or a control descriptor. A .gif or .jpg
                        // ending gives an image button built from cmdBtnTemplate.
                        if (info.ToolTip.ToLower().EndsWith("gif") || info.ToolTip.ToLower().EndsWith("jpg"))
                        {
                            sbtemp = cmdBtnTemplate.Replace("$cmdid$", info.Name);
                            sbtemp = sbtemp.Replace("$title$", info.Title);
                            sbtemp = sbtemp.Replace("$img$", info.ToolTip);
                        }
                        //下拉框控件
                        else if (info.ToolTip.ToLower().IndexOf("select") > 0)
                        {
                            index = info.ToolTip.ToLower().LastIndexOf("/");

                            selectHtmlTemp = this.CreateSelectControl(info.ToolTip.ToLower().Substring(index + 1), info.Name, info.Name, info.Title);

                            sbtemp = selectHtmlTemp;
                        }


                        // These checks are independent, so a button whose ToolTip contains both
                        // "general" and "format" is appended to both groups.
                        if (info.ToolTip.ToLower().Contains("general"))
                        {
                            generalToolBarSb.Append(sbtemp);
                        }
                        if (info.ToolTip.ToLower().Contains("format"))
                        {
                            formatToolBarSb.Append(sbtemp);
                        }
                        if (info.ToolTip.ToLower().Contains("design"))
                        {
                            designToolBarSb.Append(sbtemp);
                        }
                    }
                }
            }
        }

        //公用菜单
        generalToolBar = generalToolBarSb.ToString();

        //专业设计菜单
        designToolBar = designToolBarSb.ToString();

        //格式设计菜单
        formatToolBar = formatToolBarSb.ToString();
    }

    /// <summary>
    /// 创建下拉框控件
    /// </summary>
    /// <param name="controlName"></param>
    /// <returns></returns>
    private string CreateSelectControl(string controlName, string id, string name, string title)
    {
        string controlHtml = string.Empty;
        // The key is lowered first, and any unknown key returns an empty string, so nothing is
        // added for it.
        switch (controlName.ToLower())
        {
            case "select01"://缩放
                // Several handlers read fixed element ids, such as viewScaleSelect and
                // FillTypeSelect, rather than the name passed in. The button's Name must match
                // those ids for the handlers to find the element.
                controlHtml = " <li> <select name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\" " +
                              "style=\"width: 60px; height: 23px\" onchange=\"changeViewScale(viewScaleSelect.value)\"  onclick=\"changeViewScale(viewScaleSelect.value)\" " +
                              "accesskey=\"v\" size=\"1\">" +
                              "<option value=\"500\">500%</option>" +
                              "<option value=\"450\">450%</option>" +
                              "<option value=\"400\">400%</option>" +
                              "<option value=\"350\">350%</option>" +
                              "<option value=\"250\">250%</option>" +
                              "<option value=\"200\">200%</option>" +
                              "<option value=\"150\">150%</option>" +
                              "<option selected value=\"100\">100%</option>" +
                              "<option value=\"90\">90%</option>" +
                              "<option value=\"70\">70%</option>" +
                              "<option value=\"50\">50%</option>" +
                              "<option value=\"30\">30%</option>" +
                              "</select>" +
                              "</li>";
                break;
            case "select02"://填充类型
                controlHtml = "<li> <select  name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\" " +
                              "style=\"width: 80px; height: 23px\" onchange=\"changeFillType(document.getElementById('FillTypeSelect').value)\"  " +
                              "accesskey=\"v\" size=\"1\"><option value=\"1\" selected>" + base.GetResourceName("FPTool0017") + "</option>" +
                              "<option value=\"2\">" + base.GetResourceName("FPTool0018") + "</option>" +
                              "<option value=\"4\">" + base.GetResourceName("FPTool0019") + "</option>" +
                              "<option value=\"8\">" + base.GetResourceName("FPTool0020") + "</option>" +
                              " </select> </li>";
                break;
            case "select03"://单元格格式
                controlHtml = "<li><select  name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\" " +
                              "onchange=\"changeDateType(document.getElementById('DateTypeSelect').value)\" onclick=\"changeDateType(document.getElementById('DateTypeSelect').value)\"  " +
                              "accesskey=\"v\" size=\"1\">" +
                              "<option value=\"1\" selected>1997-3-4</option>" +
                              "<option value=\"2\">1997-03-04 13:30:12</option>" +
                              "<option value=\"3\">1997-3-4 1:30 PM</option>" +
                              "<option value=\"4\">1997-3-4 13:30</option>" +
                              "<option value=\"5\">97-3-4</option>" +
                              "<option value=\"6\">3-4-97</option>" +
                              "<option value=\"7\">03-04-97</option>" +
                              "<option value=\"8\">3-4</option>" +
                              "<option value=\"9\">" + base.GetResourceName("FPTool0021") + "</option>" +
                              "<option value=\"10\">" + base.GetResourceName("FPTool0022") + "</option>" +
                              "<option value=\"11\">" + base.GetResourceName("FPTool0023") + "</option>" +
                              "<option value=\"12\">" + base.GetResourceName("FPTool0024") + "</option>" +
                              "<option value=\"13\">" + base.GetResourceName("FPTool0025") + "</option>" +
                              "<option value=\"14\">" + base.GetResourceName("FPTool00231") + "</option>" +
                              "<option value=\"15\">" + base.GetResourceName("FPTool0026") + "</option>" +
                              "<option value=\"17\">4-Mar</option>" +
                              "<option value=\"18\">4-Mar-97</option>" +
                              "<option value=\"19\">04-Mar-97</option>" +
                              "<option value=\"20\">Mar-97</option>" +
                              "<option value=\"21\">March-97</option>" +
                              "<option value=\"22\">1997-03-04</option>" +
                              "</select> </li>";
                break;
            case "select04"://时间格式
                controlHtml = "<li> <select  name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\" " +
                              "style=\"width: 90px; height: 23px\" " +
                              "onchange=\"changeTimeType(TimeTypeSelect.value)\" onclick=\"changeTimeType(TimeTypeSelect.value)\" " +
                              "accesskey=\"v\" size=\"1\">" +
                              "<option value=\"1\" selected>1:30</option>" +
                              "<option value=\"2\">1:30 PM</option>" +
                              "<option value=\"3\">13:30:00</option>" +
                              "<option value=\"4\">1:30:00 PM</option>" +
                              "<option value=\"5\">" + base.GetResourceName("FPTool0027") + "</option>" +
                              "<option value=\"6\">" + base.GetResourceName("FPTool0028") + "</option>" +
                              "<option value=\"7\">" + base.GetResourceName("FPTool0029") + "</option>" +
                              "<option value=\"8\">" + base.GetResourceName("FPTool0030") + "</option>" +
                              "<option value=\"9\">" + base.GetResourceName("FPTool0031") + "</option>" +
                              "<option value=\"10\">" + base.GetResourceName("FPTool0032") + "</option></select></li>";

                break;
            case "select05"://字体
                controlHtml = "<li><select  name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\" " +
                              " style=\"width: 100px\" " +
                              "onchange=\"changeFontName(FontNameSelect.value)\" onclick=\"changeFontName(FontNameSelect.value)\" " +
                              "accesskey=\"v\" size=\"1\">&nbsp;</select></li>";
                break;
            case "select06"://字体大小
                controlHtml = "<li><select name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\" " +
                              " style=\"width: 50px\"  " +
                              " onchange=\"changeFontSize(FontSizeSelect.value)\" onclick=\"changeFontSize(FontSizeSelect.value)\" " +
                              "accesskey=\"v\" size=\"1\">" +
                              "<option value=\"5\">5</option>" +
                              "<option value=\"6\">6</option>" +
                              "<option value=\"7\">7</option>" +
                              "<option value=\"8\">8</option>" +
                              "<option value=\"9\">9</option>" +
                              "<option selected value=\"10\">10</option>" +
                              "<option value=\"11\">11</option>" +
                              "<option value=\"12\">12</option>" +
                              "<option value=\"14\">14</option>" +
                              "<option value=\"16\">16</option>" +
                              "<option value=\"18\">18</option>" +
                              "<option value=\"20\">20</option>" +
                              "<option value=\"22\">22</option>" +
                              "<option value=\"24\">24</option>" +
                              "<option value=\"26\">26</option>" +
                              "<option value=\"28\">28</option>" +
                              "<option value=\"30\">30</option>" +
                              "<option value=\"36\">36</option>" +
                              "<option value=\"42\">42</option>" +
                              "<option value=\"48\">48</option>" +
                              "<option value=\"72\">72</option>" +
                              "<option value=\"100\">100</option>" +
                              "<option value=\"150\">150</option>" +
                              "<option value=\"300\">300</option>" +
                              "<option value=\"500\">500</option>" +
                              "<option value=\"800\">800</option>" +
                              "<option value=\"1200\">1200</option>" +
                              "<option value=\"2000\">2000</option></select></li>";
                break;
            case "select07"://线条设置
                controlHtml = " <li><select  name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\" " +
                             " style=\"width: 90px\" " +
                             "accesskey=\"v\" size=\"1\" onchange=\"cmdDrawBorder_click()\" >" +
                             "<option value=\"2\" selected>" + base.GetResourceName("FPTool0033") + "</option>" +
                             "<option value=\"3\">" + base.GetResourceName("FPTool0034") + "</option>" +
                             "<option value=\"4\">" + base.GetResourceName("FPTool0035") + "</option>" +
                             "<option value=\"5\">" + base.GetResourceName("FPTool0036") + "</option>" +
                             "<option value=\"6\">" + base.GetResourceName("FPTool0037") + "</option>" +
                             "<option value=\"7\">" + base.GetResourceName("FPTool0038") + "</option>" +
                             "<option value=\"8\">" + base.GetResourceName("FPTool0039") + "</option>" +
                             "<option value=\"9\">" + base.GetResourceName("FPTool0040") + "</option>" +
                             "<option value=\"10\">" + base.GetResourceName("FPTool0041") + "</option>" +
                             "<option value=\"11\">" + base.GetResourceName("FPTool0042") + "</option>" +
                             "<option value=\"12\">" + base.GetResourceName("FPTool0043") + "</option></select></li>";
                break;

            case "select08"://本位币
                controlHtml = " <li><select  name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\"  " +
                              "style=\"width: 66px\" " +
                               "accesskey=\"v\" size=\"1\" onchange=\"SetCurrency(" + name + ".value)\" onclick=\"SetCurrency(" + name + ".value)\" >" +
                              "<option value=\"2\" selected>" + base.GetResourceName("FP0161") + "</option>" +
                              "<option value=\"3\">" + base.GetResourceName("FP0162") + "</option>" +
                              "<option value=\"4\">" + base.GetResourceName("FP0163") + "</option></select></li>";
                break;
            case "select09":
                controlHtml = " <li><select  name=\"" + name + "\" id=\"" + name + "\" title=\"" + title + "\"  " +
                              "style=\"width: 90px\" " +
                              "accesskey=\"v\" size=\"1\" onchange=\"SetMergeCell(" + name + ".value)\"  >" +
                              "<option value=\"2\" selected>" + base.GetResourceName("FP0183") + "</option>" +
                              "<option value=\"3\">" + base.GetResourceName("FP0184") + "</option>" +
                              "<option value=\"4\">" + base.GetResourceName("FP0185") + "</option>" +
                              "<option value=\"5\">" + base.GetResourceName("FP0243") + "</option></select></li>";
                break;
        }

        return controlHtml;
    }

    /// <summary>
    /// 绑定工具栏
    /// 绑定一级菜单项
    /// </summary>
    private void InitReportMenu()
    {
        //初始化工具条和菜单，模板工具条和菜单，表样设置
        if (base.CurrentOperatorType == OperatorType.Template)
        {
            InitTemplateToolBar();
        }
        //初始化报表工具条和菜单，报表定义查询
        if (base.CurrentOperatorType == OperatorType.ReportData)
        {
            InitReportDataToolBar();
        }
    }

    /// <summary>
    /// 初始化扩展相关
    /// </summary>
    private void InitExtendJs()
    {
    }

    #endregion
}
