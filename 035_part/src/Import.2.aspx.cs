/*
 * Code-behind for a report import/export dialog page: Page_Load reads the request's filetype,
 * OperateType and operator-type parameters and turns them into protected string and int fields
 * that the page markup renders. These fields hold CSS display values, a client onload call, a
 * localized title, the template type, an enabled year and month, and script URLs. The
 * operator-type value picks one branch, and each branch sets its own mix of onload, title, period
 * visibility and opFlag. The enabled period is looked up only when the file type is not the XML
 * table type.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.SM.PeriodSetting.DTO;
using System.Data.OleDb;
using Ufida.T.EAP.Portal.Public.BP;
using Ufida.T.SM.Utility;
using Ufida.T.SM.PeriodSetting.BP;
using Ufida.T.SM.PeriodSetting.EnumDefinition;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.BP;
using Ufida.T.SM.Utility.MultiLanguage.BP;
using Ufida.T.SM.Utility.MultiLanguage.DTO;
using Ufida.T.SM.Utility.MultiLanguage.DO;
using Ufida.T.SM.UIReport.BP;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.EAPPUB.BP.Style;


public partial class FormReport_Import : System.Web.UI.Page
{

    #region 资源

    /// <summary>
    /// 判断浏览器是否为T+浏览器
    /// </summary>
    protected string isTplusBrowser = " none";

    /// <summary>
    /// Holds a CSS display value; Page_Load sets exactly one of this and isTplusBrowser to "block",
    /// and the other keeps " none".
    /// </summary>
    protected string isNoneTplusBrowser = " none";

    /// <summary>
    /// 是否显示导出EXCEL按钮
    /// </summary>
    protected string IsShowExcel = "";
    /// <summary>
    /// 是否显示导入XML按钮
    /// </summary>
    protected string IsShowXml = "";

    /// <summary>
    /// 操作类型(数据导入/数据导出)
    /// </summary>
    protected string title = "";

    /// <summary>
    /// 结果值
    /// </summary>
    protected string resultJS = "";

    /// <summary>
    /// 模板的类型
    /// 0：标准模板
    /// 1：自定义模板
    /// </summary>
    protected string templateTypeId = "";

    /// <summary>
    /// 修改ID 修改表 主键
    /// </summary>
    protected string UpdateId = "";


    /// <summary>
    ///  标志传值位置。
    /// </summary>
    protected string opFlag = "";

    /// <summary>
    /// OnLoad方法
    /// </summary>
    protected string onload = "";

    /// <summary>
    /// 启用年
    /// </summary>
    protected int enableYear = 0;

    /// <summary>
    /// 启用期
    /// </summary>
    protected int enableMonth = 0;

    /// <summary>
    /// 启用公司名称
    /// </summary>
    protected string companyName = "";
    /// <summary>
    /// 是否显示年月信息
    /// </summary>
    protected string showPeriod = "";
    /// <summary>
    /// 当前年
    /// </summary>
    protected string curYear = ((DateTime)MemSvrUtil.GetServerTime()).Year.ToString();

    /// <summary>
    /// 当前月
    /// </summary>
    protected string curMonth = ((DateTime)MemSvrUtil.GetServerTime()).Month.ToString();

    /// <summary>
    /// 关闭当前按钮名称
    /// </summary>
    protected string cellName = "";

    #endregion

    #region JS

    /// <summary>
    /// 返回事件的脚本部分
    /// </summary>
    protected string clientScript = "";

    #endregion

    #region 表

    /// <summary>
    /// Set from MonthDtoTable when the page object is built, before Page_Load runs.
    /// </summary>
    protected DataTable YearTable = MonthDtoTable;

    #endregion

    #region 字段

    /// <summary>
    /// 导入的文件类型 EXCEL/XMLTable/文件选择类型
    /// </summary>
    protected string filetype = "";

    /// <summary>
    /// Name of the query parameter read into operatorType; it is a different parameter from
    /// "OperateType", which only drives the browser display check.
    /// </summary>
    protected string OperateTypeParaName = "OperatorType";

    /// <summary>
    /// Localized page title, filled near the end of every Page_Load.
    /// </summary>
    public string pageTitle = "";

    /// <summary>
    /// This and the next script-path fields are filled on every request from AjaxPro script URLs
    /// for the markup to reference.
    /// </summary>
    protected string windowbaseJsPath = "";

    protected string pageCommonJsPath = "";

    protected string importJsPath = "";

    protected string billOneJsPath = "";

    protected string billOneHelperJsPath = "";

    protected string importScript = "";

    #endregion

    /// <summary>
    /// Only a raw filetype of "0" yields Standard; "1", any other value or an absent parameter
    /// yields Custom. The result is written to templateTypeId and also returned, and Page_Load
    /// ignores the return value.
    /// </summary>
    private string ChangeFileType() {
        switch (Request["filetype"]) {
            case "1":
                templateTypeId = Enum_TemplateType.Custom.Value.ToString();
                break;
            case "0":
                templateTypeId = Enum_TemplateType.Standard.Value.ToString();
                break;
            default:
                templateTypeId = Enum_TemplateType.Custom.Value.ToString();
                break;
        }
        return templateTypeId;
    }

    /// <summary>
    /// 页面加载函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e) {
        // Read from the request, empty when absent, and compared below against the EXCEL and XMLTABLE values.
        filetype = Request["filetype"] ?? "";
        // The exact value "Browser" shows the non-T+ section; any other value, including none,
        // shows the T+ section.
        if (Request["OperateType"] == "Browser") {
            isNoneTplusBrowser = "block";
        }
        else {
            isTplusBrowser = "block";
        }

        
        // Because filetype was defaulted to "", Equals cannot be called on null here; at most one
        // of IsShowExcel and IsShowXml becomes visible.
        if (filetype.Equals(Enum_DataEnum_CurDataEx.EXCEL.Value))
            IsShowExcel = "style='display' ";
        else if (filetype.Equals(Enum_DataEnum_CurDataEx.XMLTABLE.Value))
            IsShowXml = "style='display' ";
        operatorType = Request[OperateTypeParaName];
        ChangeFileType();
        // Each recognized operator type sets the client onload call, the localized title and
        // opFlag, then calls bindData. An unrecognized value matches no branch and leaves title
        // and onload empty.
        if (operatorType == Enum_OperateType.FormReport_Import.Value.ToString()) {
            onload = "Init();";
            title = GetResourceName("FPTitle069");
            opFlag = Enum_OpInitFlag.UPDATE.Value;
            bindData();
        }
        else if (operatorType == null) {
            // With no operator-type parameter, only the title is set: onload stays empty, opFlag
            // is not set and bindData is not called.
            title = GetResourceName("FPTitle068");
        }
        else if (operatorType == Enum_OperateType.FormReport_ImportRelatingFormulas.Value.ToString()) {
            onload = "InitData();";
            title = GetResourceName("FPTitle068");
            // Only this branch hides the period (year/month) section.
            showPeriod = "display:none";
            opFlag = Enum_OpInitFlag.UPDATE.Value;
            bindData();
        }
        else if (operatorType == Enum_OperateType.FormReport_ImportCellNotes.Value.ToString()) {
            onload = "ImportInit();";
            title = GetResourceName("FPTitle071");
            opFlag = Enum_OpInitFlag.UPDATE.Value;
            bindData();
        }
        else if (operatorType == Enum_OperateType.FormReport_ExportCellNotes.Value.ToString()) {
            onload = "ExportInit();";
            title = GetResourceName("FPTitle070");
            opFlag = Enum_OpInitFlag.UPDATE.Value;
            bindData();
        }
        else if (operatorType == Enum_OperateType.FormReport_Export.Value.ToString()) {
            // Export sets no onload call, so the client runs no init function for it.
            title = GetResourceName("FP0137");
            opFlag = Enum_OpInitFlag.UPDATE.Value;
            bindData();
        }

        // 确定展示方式
        if (!filetype.Equals(Enum_DataEnum_CurDataEx.XMLTABLE.Value)) {
            // A result of 0 means no enabled year, so enableYear and enableMonth keep their
            // default of 0. TemplateEnabledYear is called a second time on the next line to store
            // the value.
            if (TemplateEnabledYear() != 0) {
                enableYear = TemplateEnabledYear();
                // The month is looked up for the year that was just found, so it depends on that
                // year being non-zero.
                enableMonth = new FormReportPeriodSettingDO().TemplateEnabledMonthQuery("00", enableYear);
            }
        }

        // This and the following assignments run for every request, whichever operator branch ran
        // and whatever the file type.
        companyName = GetCompanyName();
        cellName = GetResourceName("FPCommon01");
        pageTitle = GetResourceName("FP0121");
        windowbaseJsPath = AjaxPro.Utility.GetScriptsUrl<WindowBase>();
        pageCommonJsPath = AjaxPro.Utility.GetScriptsUrl<PageCommon>();
        importJsPath = AjaxPro.Utility.GetScriptsUrl<ImportJs>();
        billOneJsPath = AjaxPro.Utility.GetScriptsUrl<BillOneJs>();
        billOneHelperJsPath = AjaxPro.Utility.GetScriptsUrl<BillOneHelperJs>();
        importScript = GetScript();
    }

    #region "声明函数"

    public void bindData() {
    }

    #endregion

}
