/*
 * Serves a picker dialog for data-fetch formulas. On the first request it fills one combo box with
 * the report templates of the current subsystem, then fills a second with the reports of the
 * template left selected. Afterwards the page's script can call two AjaxPro methods:
 * GetReportItems returns the reports of a given template, and CheckCell tests the typed cell text.
 * Page_Load sets CurrentSubSys before InitForm runs, and InitForm fills the template list before
 * reading its value to load the reports.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Aop;

using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.Domains;

using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.EAP.Print.Utils;

/// <summary>
/// 本页面作为参照对话框使用,取数公式中用到的对话框
/// 两个ComboBox:任务类型，任务名称
/// 文本框输入单元格
/// </summary>
[AjaxPro.AjaxNamespace("ReportPage")]
public class FormReport_GetData : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    #region Member Variable

    protected RefComboBox reportType;
    protected RefComboBox reportName;
    protected System.Web.UI.WebControls.TextBox reportCell;
    protected DropDownComboList DropDownComboList1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// 当前模版ID
    /// </summary>
    protected string curTemplateId = string.Empty;


    /// <summary>
    /// 表样接口
    /// </summary>
    ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
    /// <summary>
    /// Each service is cast with as, so a field is null if the object from
    /// ServiceFactory.getService() does not implement that interface.
    /// </summary>
    IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
    IReportFormulaEngine engineService = ServiceFactory.getService() as IReportFormulaEngine;

    /// <summary>
    /// Set by InitRelyJs on every request, postbacks included, to one of two script paths chosen by
    /// the browser check.
    /// </summary>
    protected string windowbaseJsPath = string.Empty;
    #endregion

    #region Property

    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    #endregion

    #region Method

    protected void Page_Load(object sender, EventArgs e)
    {
        this.InitRelyJs();
        // Set before InitForm because GetReportType queries templates by CurrentSubSys.
        base.CurrentSubSys = ReportSubSysDTO.REPORTSUBSYS;
        base.CurrentOperatorType = OperatorType.DataFetch;
        // The combo lists are built only on the first request, not on postbacks.
        if (!this.Page.IsPostBack)
            this.InitForm();

        try
        {
            // Registered on every request so the AjaxMethod members can be called from script
            // under the ReportPage namespace; a failure goes to the page's exception handler
            // instead of being thrown.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FormReport_GetData));
        }
        catch (Exception ex)
        {
            Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
        }

        // Set on every request, after any InitForm call has filled the items.
        this.reportType.EnumName = "reportType";
        this.reportName.EnumName = "reportName";
    }

    private void InitRelyJs()
    {
        if (TUFOPrintHelper.IsTplusBrowser())
        {
            this.windowbaseJsPath = "js/windowbase.js";
        }
        else
        {
            this.windowbaseJsPath = "FormReport_New/windowbase.js";
        }
    }
    #region 初始化

    protected override void InitForm()
    {
        //取得报表类型
        this.GetReportType(this.curTemplateId);

        // curTemplateId starts empty, so GetReportType preselects only a template whose ID
        // compares equal to empty. Whatever reportType.Value holds afterwards decides which
        // reports load; if that is empty, GetReport returns without touching reportName.
        this.curTemplateId = this.reportType.Value;

        //获取报表类型对应的报表
        this.GetReport(this.curTemplateId);
    }

    /// <summary>
    /// 获取模版类型
    /// </summary>
    private void GetReportType(string templateId)
    {
        List<ReportTemplateBasicDTO> reports = this.templateService.GetTemplateBasicByTable(this.CurrentSubSys);

        this.reportType.EnumItems = new List<Ufida.T.EAP.Domains.EnumItem>();
        foreach (ReportTemplateBasicDTO report in reports)
        {
            Ufida.T.EAP.Domains.EnumItem item = new Ufida.T.EAP.Domains.EnumItem();
            item.Id = report.TemplateID;
            item.Name = report.Name;

            // Case-insensitive match: for example, an ID "ab" and an argument "AB" make this item
            // the current value and text.
            if (string.Compare(report.TemplateID, templateId, StringComparison.OrdinalIgnoreCase) == 0)
            {
                this.reportType.Value = item.Id;
                this.reportType.Text = item.Name;
            }
            this.reportType.EnumItems.Add(item);
        }

        // The DTO list is emptied once its IDs and names have been copied into the combo items.
        reports.Clear();
    }

    /// <summary>
    /// 获取报表的报表
    /// </summary>
    private void GetReport(string templateId)
    {
        //没有找到相关表样
        if (templateId == string.Empty) return;

        // Only a non-empty ID reaches here; each report becomes an item with ReportID as Id and
        // ReportName as Name, replacing any earlier list.
        List<ReportBasicDTO> reports = this.reportService.GetReportBasicByTemplateID(templateId);

        this.reportName.EnumItems = new List<Ufida.T.EAP.Domains.EnumItem>();
        foreach (ReportBasicDTO report in reports)
        {
            Ufida.T.EAP.Domains.EnumItem item = new Ufida.T.EAP.Domains.EnumItem();
            item.Id = report.ReportID;
            item.Name = report.ReportName;

            this.reportName.EnumItems.Add(item);
        }

        reports.Clear();
    }
    #endregion

    #region Ajax

    /// <summary>
    /// 检查单元格属性是否正确
    /// </summary>
    [AjaxPro.AjaxMethod]
    public bool CheckCell(string strCell, string reportId)
    {
        ReportBasicDTO reportDTO = this.reportService.GetReportBasicByID(reportId);

        int i = 0;
        // Checks characters in order and returns at the first that fails, for example "A12" passes
        // while "A-1" returns false at the '-'.
        for (int j = 0; j < strCell.Length; j++)
        {
            i = strCell[j];

            // Accepts only ASCII codes 48–57 ('0' to '9'), 65–90 ('A' to 'Z') and 97–122 ('a' to
            // 'z'). Any other character makes the check fail. An empty string passes, because the
            // loop never runs.
            if ((i >= 48 && i <= 57) || (i >= 65 && i <= 90) || (i >= 97 && i <= 122))
            { }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 根据任务类型取得该报表树的报表列表
    /// </summary>
    [AjaxPro.AjaxMethod]
    public EnumItem[] GetReportItems(string templateId)
    {
        // Returns null, not an empty array, when no ID is given; otherwise one Id/Name pair per
        // report in the service's order, built like GetReport but returned to the caller instead
        // of bound to a control.
        if (string.IsNullOrEmpty(templateId))
            return null;

        List<ReportBasicDTO> reports = this.reportService.GetReportBasicByTemplateID(templateId);
        List<Ufida.T.EAP.Domains.EnumItem> items = new List<Ufida.T.EAP.Domains.EnumItem>();
        foreach (ReportBasicDTO report in reports)
        {
            Ufida.T.EAP.Domains.EnumItem item = new Ufida.T.EAP.Domains.EnumItem();
            item.Id = report.ReportID;
            item.Name = report.ReportName;

            items.Add(item);
        }

        return items.ToArray();
    }
    #endregion


    #endregion
}
