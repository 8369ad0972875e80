/*
 * Server side of a report page whose public methods are exposed to the browser through AjaxPro.
 * Upload decodes a base64 document, reads row, column, sheet and keyword values from the request,
 * and builds DTOs for a report (CreateReport for a new one, UpdateReport when action is modify) or
 * for a template (ProcessTemplate). Those builders call no save service. They place their DTOs in
 * the session under fixed _saveTUFOData_ keys, so each upload replaces the previous one for that
 * session. Rows, Cols, curSheet and importFlag are instance fields that Upload fills before
 * calling a builder, and the builders read them from there. Download goes the other way, returning
 * stored report or template bytes as base64, with a one-time session fallback for reports.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Aop;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.EAP.DataStruct.Context;
using AjaxPro;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.SM.PeriodSetting.Interface;
using System.Data;
using System.Linq;
using System.Text;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.SM;
using Newtonsoft.Json;
using Ufida.T.SM.DTO.QueryExt;
using Ufida.T.SM.Interface.QueryExt;
using Ufida.T.EAP.ZalleLix.UI;

/// <summary>
/// 报表页面处理
/// </summary>
public partial class FormReport_ReportPage : FormReportControlerBase
{
    #region 定义变量
    protected string clientPageId = string.Empty;
    protected string cellName = string.Empty;
    protected string templateId = string.Empty;//模板Id
    protected string reportName = string.Empty;//报表名称
    protected string offset = "38";
    protected string searchPlanID = string.Empty;
    protected string eventRegString = string.Empty;
    protected string ActionEventString = string.Empty;
    protected string eventString = string.Empty;
    protected string clientScript = string.Empty;
    bool toDispplayMcButton = true;
    protected string tablePopMenuString = string.Empty;
    protected string rowPopMenuString = string.Empty;
    protected string colPopMenuString = string.Empty;
    protected string action = string.Empty;
    protected string formulsTextVisible = string.Empty;
    protected string formulaDisabled = string.Empty;
    protected string mergersave = string.Empty;
    protected string mergersave_new = string.Empty;
    protected string updateId = string.Empty;
    protected string calcReportjs = string.Empty;
    protected string checkFormulaJs = string.Empty;
    protected string ReportFormulaXml = string.Empty;
    /// <summary>
    /// Starts as CalculatedNoData until page code assigns another flag.
    /// </summary>
    protected ReportFlagDTO reportFlag = ReportFlagDTO.CalculatedNoData;//报表标志
    protected string generalToolBar = string.Empty;
    protected string designToolBar = string.Empty;
    protected string formatToolBar = string.Empty;
    protected string taskId = string.Empty;//任务id
    protected string keyWordsString = string.Empty; //关键字设置字符串
    protected string keyWordsStringLinkQuery = string.Empty; //链接查询关键字设置字符串
    protected string printString = string.Empty;//打印字符串
    protected string printString_New = string.Empty;//新打印字符串
    protected string assistFormulaString = string.Empty;//辅助公式字符串
    private string PageId = string.Empty;
    private string printFlag = string.Empty;
    private string printIds = string.Empty;
    private string operation = string.Empty;
    protected string exptFlag = string.Empty;

    private AccountType accountType = AccountType.CreateAccount;//账套类型

    /// <summary>
    /// Each page instance resolves these services when its fields initialize. Because the casts use
    /// `as`, a field is null rather than throwing if the returned object does not implement that
    /// interface.
    /// </summary>
    private IReportInterface _IReportInterface = ServiceFactory.getService() as IReportInterface;

    private IReportFormulaEngine reportFormulaEngine = ServiceFactory.getService() as IReportFormulaEngine;
    private ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
    private IKeyWords keyWordsService = ServiceFactory.getService() as IKeyWords;
    private IPeriodService periodService = ServiceFactory.getService() as IPeriodService;
    private Ufida.T.SM.AccountOption.Interface.IAccountOptionService accountOptionService = ServiceFactory.getService() as Ufida.T.SM.AccountOption.Interface.IAccountOptionService;

    private Ufida.T.EAP.Privilege.Interface.IOperationService _IOperationService = ServiceFactory.getService() as Ufida.T.EAP.Privilege.Interface.IOperationService;

    private IReportType reportType = ServiceFactory.getService() as IReportType;

    private Ufida.T.EAP.CommonInterface.SystemManagement.IAccount _IAccount = ServiceFactory.getService() as Ufida.T.EAP.CommonInterface.SystemManagement.IAccount;

    private Dictionary<string, string> dicGetdata_Get_FormulaValue = new Dictionary<string, string>();

    protected string pageCommonJsPath = string.Empty;
    protected string reportPageJsPath = string.Empty;
    protected string reportPageBaseJsPath = string.Empty;
    protected string reportPageExtendJsPath = string.Empty;
    protected string windowbaseJsPath = string.Empty;
    protected string reportPage_New_1_JsPath = string.Empty;
    protected string reportPage_New_2_JsPath = string.Empty;

    protected string billOneJsPath = string.Empty;
    protected string billOneHelperJsPath = string.Empty;

    public string extendJs_linkQuery = string.Empty;
    protected string importFlag = string.Empty;
    protected string onload = string.Empty;

    protected string close_left = string.Empty;
    protected string close_right = string.Empty;
    protected string close_left_old = string.Empty;
    protected string close_right_old = string.Empty;
    protected string style = string.Empty;

    /// <summary>
    /// All three start at 1. Upload overwrites Rows and Cols from the request, and the builders
    /// emit one DTO per sheet for totalSheet sheets.
    /// </summary>
    private int Rows = 1;
    private int Cols = 1;
    private int totalSheet = 1;

    /// <summary>
    /// Semicolon-separated column labels running from a to iu, lowercased once when the static
    /// fields initialize.
    /// </summary>
    private static string colsTitle = "A;B;C;D;E;F;G;H;I;J;K;L;M;N;O;P;Q;R;S;T;U;V;W;X;Y;Z;AA;AB;AC;AD;AE;AF;AG;AH;AI;AJ;AK;AL;AM;AN;AO;AP;AQ;AR;AS;AT;AU;AV;AW;AX;AY;AZ;BA;BB;BC;BD;BE;BF;BG;BH;BI;BJ;BK;BL;BM;BN;BO;BP;BQ;BR;BS;BT;BU;BV;BW;BX;BY;BZ;CA;CB;CC;CD;CE;CF;CG;CH;CI;CJ;CK;CL;CM;CN;CO;CP;CQ;CR;CS;CT;CU;CV;CW;CX;CY;CZ;DA;DB;DC;DD;DE;DF;DG;DH;DI;DJ;DK;DL;DM;DN;DO;DP;DQ;DR;DS;DT;DU;DV;DW;DX;DY;DZ;EA;EB;EC;ED;EE;EF;EG;EH;EI;EJ;EK;EL;EM;EN;EO;EP;EQ;ER;ES;ET;EU;EV;EW;EX;EY;EZ;FA;FB;FC;FD;FE;FF;FG;FH;FI;FJ;FK;FL;FM;FN;FO;FP;FQ;FR;FS;FT;FU;FV;FW;FX;FY;FZ;GA;GB;GC;GD;GE;GF;GG;GH;GI;GJ;GK;GL;GM;GN;GO;GP;GQ;GR;GS;GT;GU;GV;GW;GX;GY;GZ;HA;HB;HC;HD;HE;HF;HG;HH;HI;HJ;HK;HL;HM;HN;HO;HP;HQ;HR;HS;HT;HU;HV;HW;HX;HY;HZ;IA;IB;IC;ID;IE;IF;IG;IH;II;IJ;IK;IL;IM;IN;IO;IP;IQ;IR;IS;IT;IU".ToLower();
    /// <summary>
    /// Static, so every page instance writes to the same "ReportPage" logger.
    /// </summary>
    private static Ufida.T.EAP.Logging.ILog logSrv = Ufida.T.EAP.Logging.LogManager.GetLogger("ReportPage");
    #endregion

    #region 方法

    #region 注册AJAX的方法集

    /// <summary>
    /// 注册
    /// </summary>
    /// <param name="sessionId"></param>
    /// <param name="value"></param>
    [AjaxMethod]
    public bool SetSession(string sessionId, string value)
    {
        // Resolved on each call rather than taken from a field, so the method does not depend on
        // the page's service fields.
        var ICacheService = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.EAP.Cache.Interface.ICacheService;


        // The key is whatever id the client sends, and an existing entry under that key is
        // overwritten.
        ICacheService.Set(sessionId, value, Ufida.T.EAP.Cache.Interface.DataType.String);
        logSrv.Warn("SetICacheService,key:" + sessionId + ",value:" + Convert.ToString(value));


        // The value is read back immediately after the write only so the log records whether the
        // entry could be retrieved at once.
        object cachedValue = ICacheService.Get(sessionId, Ufida.T.EAP.Cache.Interface.DataType.String);

        if (cachedValue == null)
        {
            logSrv.Warn("GetICacheService,立即取值,返回为null,key:" + sessionId);
        }
        else
        {
            logSrv.Warn("GetICacheService,立即取值,key:" + sessionId + "value:" + Convert.ToString(value));
        }


        // Always returns true. The read-back result only changes which warning is logged.
        return true;
    }

    [AjaxMethod]
    public bool SetSessionFormulaGuide(string formulaText)
    {       
        // A single fixed key holds one guide text per session, so each call replaces the previous
        // text.
        TPContext.Current.Session["FormReportFormulaGuide"] = formulaText;
        return true;

    }
    #endregion

    /// <summary>
    /// 保存时的服务端调用
    /// </summary>
    /// <param name="BillData">word文档</param>
    /// <param name="OperatorType">操作类型。如:保存/新建</param>
    /// <param name="reportName">报表名称</param>
    /// <param name="templateId">模板Id</param>
    /// <param name="reportId">报表ID</param>
    /// <param name="currentSubSysId">当前子系统编码</param>
    /// <param name="sessionId">session的key</param>
    [AjaxMethod]
    public bool Upload(string BillData, string OperatorType, string reportName, string templateId, string reportId, string currentSubSysId, string sessionId,string action)
    {
        ServiceFactory.getService();
        IReportInterface reportService = ServiceFactory.getService() as IReportInterface;

        // Decoding happens before anything else, so a malformed base64 payload throws
        // FormatException and nothing is placed in the session.
        byte[] bt = Convert.FromBase64String(BillData);
        // These request values go into instance fields because CreateReport, UpdateReport and
        // ProcessTemplate read them from there rather than taking them as parameters.
        importFlag = HttpGetter.GetString("importFlag");
        Rows = HttpGetter.GetInt("rows");
        Cols = HttpGetter.GetInt("cols");
        curSheet = HttpGetter.GetInt("curSheet");

        string year = HttpGetter.GetString("year");
        string month = HttpGetter.GetString("month");
        string deptname = HttpGetter.GetString("deptname");
        // This local shadows the updateId field, and the parameters reportName, templateId and
        // action likewise shadow the fields of the same names.
        string updateId = HttpGetter.GetString("updateId");

        // OperatorType must be non-null because of ToLower(). Values other than the two handled
        // here fall through, and the method still returns true.
        if (OperatorType.ToLower() == "reportdata")
        {
            var action_get = Ufida.T.EAP.ZalleLix.UI.HttpGetter.GetString("action");

            List<ReportKeyWordsDataDTO> keyWordsDataList = new List<ReportKeyWordsDataDTO>();
            // The keyword list is the object stored under the client's session key, not a copy.
            // Later changes to its items, and CreateReport's additions, therefore alter the
            // session entry too.
            if (TPContext.Current.Session[sessionId] != null)
            {
                keyWordsDataList = (List<ReportKeyWordsDataDTO>)TPContext.Current.Session[sessionId];
            }
            base.SetKeyList(keyWordsDataList, reportId);
            //设置年月前端传入的值
            foreach (ReportKeyWordsDataDTO keyWord in keyWordsDataList)
            {
                // Key names match case-insensitively, and an empty request value leaves the stored
                // value alone. For example, year "2020" replaces KeyYear's value, while year ""
                // keeps it.
                if (string.Compare(keyWord.KeyName, "keyyear", StringComparison.OrdinalIgnoreCase) == 0 && year.Length > 0)
                {
                    keyWord.KeyValue = year;
                }
                if (string.Compare(keyWord.KeyName, "keymonth", StringComparison.OrdinalIgnoreCase) == 0 && month.Length > 0)
                {
                    keyWord.KeyValue = month;
                }
                if (string.Compare(keyWord.KeyName, "KeyDeptName", StringComparison.OrdinalIgnoreCase) == 0 && deptname.Length > 0)
                {
                    keyWord.KeyValue = deptname;
                }
            }

            // When modifying, the template id comes from the stored report, and any templateId
            // sent by the client is ignored.
            if (string.Compare(action, "modify", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var basic = reportService.GetReportBasicByID(reportId);
                templateId = basic.TemplateId;
            }

            // Without an explicit updateId, the report id is used as the update id.
            if (updateId.Length < 1)
            {
                updateId = reportId;
            }

            if (string.Compare(action, "modify", StringComparison.OrdinalIgnoreCase) == 0)
            {
                UpdateReport(reportId, updateId, bt, keyWordsDataList);
            }
            else
            {
                CreateReport(reportId, templateId, reportName, updateId, keyWordsDataList, bt);
            }
        }
        else if (OperatorType.ToLower() == "reporttemplate")
        {
            // The sessionId argument is passed on as the template's update id.
            ProcessTemplate(templateId, sessionId, bt);
        }

        return true;
    }

    /// <summary>
    /// Builds the template save DTOs from the uploaded bytes and the current Rows and Cols, then
    /// records an edit entry in the operation log. It throws if the template basic record cannot be
    /// found, because its properties are set without a null check.
    /// </summary>
    private void ProcessTemplate(string templateId, string updateID, byte[] bt)
    {
        ServiceFactory.getService();
        Ufida.T.SM.CommonInterface.IOperationLogService _IOperationLog = ServiceFactory.getService() as Ufida.T.SM.CommonInterface.IOperationLogService;

        string tId = templateId;
        ReportTemplateFormulasDTO formula = new ReportTemplateFormulasDTO();
        List<ReportTemplateFormulasDTO> formulaList = new List<ReportTemplateFormulasDTO>();
        ReportTemplateModelDTO model = new ReportTemplateModelDTO();
        List<ReportTemplateModelDTO> modelList = new List<ReportTemplateModelDTO>();
        ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
        FormReportCommon reportCommon = new FormReportCommon();

        ReportTemplateBasicDTO templateBasic = templateService.GetTemplateBasicByID(tId);
        templateBasic.UpdateID = updateID;
        // The update date is the user's login date, not the current clock time.
        templateBasic.UpdateDate = CurrentUser.LoginDate;
        templateBasic.Updater = CurrentUser.PersonName;

        string templateStyle = string.Empty;

        string templateFormula = string.Empty;


        // Resets curSheet, which is shared with the rest of the page, and leaves it equal to
        // totalSheet when the loop ends.
        curSheet = 0;
        while (curSheet < totalSheet)
        {
            templateFormula = string.Empty;
            //公式
            formula = new ReportTemplateFormulasDTO();
            // Every sheet gets empty formula text and an empty style. With totalSheet 1, Rows 20
            // and Cols 8, this yields one formula and one model for sheet 0, sized 20 by 8.
            formula.FormulaText = templateFormula;
            formula.TemplateID = tId;
            formula.Sheet = curSheet;
            formula.UpdateID = updateID;
            formula.SheetName = string.Empty;
            formulaList.Add(formula);

            //大小
            templateStyle = string.Empty;
            model = new ReportTemplateModelDTO();
            model.Rows = Rows;
            model.Cols = Cols;
            model.Sheet = curSheet;
            model.TemplateStyle = templateStyle;
            model.TemplateID = tId;
            model.UpdateID = updateID;
            model.SheetName = string.Empty;
            modelList.Add(model);

            curSheet++;
        }
        //报表格式
        ReportTemplateFormatDTO f = new ReportTemplateFormatDTO();
        f.TemplateID = tId;
        // The same byte array fills both the plain and the Billone format fields, which is what
        // Download later chooses between.
        f.TemplateData = bt;
        f.TemplateBilloneData = bt;
        f.UpdateID = updateID;

        // Four fixed keys, so a second template upload in the same session replaces all four
        // entries.
        TPContext.Current.Session["_saveTUFOData_basicDTO"] = templateBasic;
        TPContext.Current.Session["_saveTUFOData_ReportTemplateFormatDTO"] = f;
        TPContext.Current.Session["_saveTUFOData_formulaList"] = formulaList;
        TPContext.Current.Session["_saveTUFOData_modelList"] = modelList;
        // The log entry runs only after the session entries are set, and it uses the template's
        // code, name and menu code.
        _IOperationLog.AddLog(BringType.hasnt, "FIR01", "Edit", "修改T-UFO模板" + templateBasic.Code, Status.hasnt, templateBasic.MenuCode, "修改T-UFO模板" + templateBasic.Name);
    }

    /// <summary>
    /// Builds the DTOs for a new report from the template's basic record, the uploaded bytes and
    /// the keyword list, then places them in the session under the _saveTUFOData_d_ keys.
    /// </summary>
    private void CreateReport(string reportId, string templateId, string reportName, string updateID, List<ReportKeyWordsDataDTO> keyWordsDataList, byte[] bt)
    {
        // This is the caller's list, not a copy, so the default year and month added below also
        // appear in the caller's list.
        List<ReportKeyWordsDataDTO> keyWordsData = keyWordsDataList;
        ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
        ReportTemplateBasicDTO tb = templateService.GetTemplateBasicByID(templateId);
        // The template name replaces reportName unless importFlag and reportName are both
        // non-empty. For example, importFlag "" with reportName "Q1" gives the template name,
        // while importFlag "import" with "Q1" keeps "Q1".
        if (importFlag.Length < 1 || reportName.Length < 1)
        {
            reportName = tb.Name;
        }


        ServiceFactory.getService();
        try
        {
            //报表信息
            ReportBasicDTO report = new ReportBasicDTO();
            report.ReportID = reportId;
            // Only "import", compared case-insensitively, marks the report as imported. Any other
            // non-empty flag still gives CalculatedNoData.
            if (importFlag.Length > 0 && importFlag.ToLower() == "import")
                report.ReportFlag = ReportFlagDTO.FromFileImport;
            else
                report.ReportFlag = ReportFlagDTO.CalculatedNoData;
            report.TemplateId = templateId;
            report.TypeID = string.Empty;
            report.UpdateDate = DateTime.MaxValue;
            report.Updater = string.Empty;
            report.CreateDate = CurrentUser.LoginDate;
            report.Createor = CurrentUser.PersonName;
            report.ReportName = reportName;
            report.UpdateID = updateID;
            report.ReportCode = tb.Code;
            report.SubSysId = tb.SubSysId;

            //报表数据
            List<ReportDataDTO> listData = new List<ReportDataDTO>();
            string data = string.Empty;
            ReportDataDTO rptData;
            // One data row per sheet with empty content, using Rows and Cols as they arrived from
            // the request.
            for (int i = 0; i < totalSheet; i++)
            {
                data = string.Empty;
                rptData = new ReportDataDTO();
                rptData.ReportID = reportId;
                rptData.TemplateChanged = TemplateChangeFlagDTO.NotChanged;
                rptData.TemplateId = templateId;
                rptData.ReportData = data;
                rptData.UpdateID = updateID;
                rptData.Cols = Cols;
                rptData.Rows = Rows;
                rptData.Sheet = i;
                rptData.SheetName = string.Empty;
                listData.Add(rptData);
            }
            //报表格式
            ReportFormatDTO bill = new ReportFormatDTO();
            bill.ReportID = reportId;
            bill.FormatData = bt;
            bill.UpdateID = updateID;
            // Defaults apply only to an empty list. KeyYear comes from the login date's year, and
            // KeyMonth from the period service's period for that date.
            if (keyWordsData.Count < 1)
            {
                ReportKeyWordsDataDTO year = new ReportKeyWordsDataDTO();
                year.ID = reportId;
                year.KeyDataType = ReportKeyWordsDataTypeDTO.WorkArea;
                year.KeyName = "KeyYear";
                year.KeyValue = CurrentUser.LoginDate.Year.ToString();
                keyWordsData.Add(year);

                ReportKeyWordsDataDTO month = new ReportKeyWordsDataDTO();
                month.ID = reportId;
                month.KeyDataType = ReportKeyWordsDataTypeDTO.WorkArea;
                month.KeyName = "KeyMonth";
                month.KeyValue = periodService.GetPeriod(CurrentUser.LoginDate).ToString();
                keyWordsData.Add(month);
            }
            base.SetKeyList(keyWordsData, reportId);
            // Every keyword, supplied or defaulted, is tied to this report id and marked WorkArea.
            foreach (ReportKeyWordsDataDTO keyWordData in keyWordsData)
            {
                keyWordData.ID = reportId;
                keyWordData.KeyDataType = ReportKeyWordsDataTypeDTO.WorkArea;
            }

            // Same keys as UpdateReport, so a create and an update in one session overwrite each
            // other's entries.
            TPContext.Current.Session["_saveTUFOData_d_ReportBasicDTO"] = report;
            TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO"] = bill;
            TPContext.Current.Session["_saveTUFOData_d_dataList"] = listData;
            TPContext.Current.Session["_saveTUFOData_d_keyWordsDataList"] = keyWordsData;
            TPContext.Current.Session["_saveTUFOData_d_ReportFlag"] = report.ReportFlag;
        }
        catch (Exception e)
        {
            logSrv.Warn("CreateReport,reportId:" + reportId + "," + e.ToString());
            // A bare `throw` rethrows the original exception with its stack after logging, so the
            // AJAX caller still sees the failure.
            throw;
        }

    }

    /// <summary>
    /// Loads the existing report, stamps the update fields, rebuilds per-sheet data and keyword
    /// DTOs, and places them in the session under the same keys as CreateReport. A missing report
    /// causes a NullReferenceException, which is logged and rethrown.
    /// </summary>
    private void UpdateReport(string reportId, string updateID, byte[] bt, List<ReportKeyWordsDataDTO> keyWordsDataList)
    {
        try
        {
            IReportInterface reportService = ServiceFactory.getService() as IReportInterface;
            ReportBasicDTO report = reportService.GetReportBasicByID(reportId);
            report.UpdateID = updateID;
            report.UpdateDate = CurrentUser.LoginDate;
            report.Updater = CurrentUser.PersonName;

            string data = string.Empty;
            ReportDataDTO rptData = new ReportDataDTO();
            List<ReportDataDTO> listData = new List<ReportDataDTO>();
            for (int i = 0; i < totalSheet; i++)
            {
                rptData = new ReportDataDTO();
                // Rows and Cols are swapped here, unlike in CreateReport. For example, Rows 30 and
                // Cols 10 from the request store Cols 30 and Rows 10.
                rptData.Cols = Rows; //新建为转置关系
                rptData.Rows = Cols;  //新建为转置关系
                data = string.Empty;
                rptData.ReportData = data;
                rptData.ReportID = reportId;
                rptData.Sheet = i;
                rptData.SheetName = string.Empty;
                rptData.TemplateId = report.TemplateId;
                rptData.TemplateChanged = TemplateChangeFlagDTO.NotChanged;

                rptData.UpdateID = updateID;
                listData.Add(rptData);
            }
            //报表格式
            ReportFormatDTO bill = reportService.GetReportFormatByID(reportId);
            if (bill == null)
            {
                bill = new ReportFormatDTO();
                bill.FormatData = bt;
                bill.ReportID = report.ReportID;
            }
            else
            {
                bill.FormatData = bt;
            }
            bill.UpdateID = updateID;
            // A null list becomes an empty one, so nothing is added and only SetKeyList sees it.
            if (keyWordsDataList == null)
            {
                keyWordsDataList = new List<ReportKeyWordsDataDTO>();
            }
            base.SetKeyList(keyWordsDataList, reportId);
            foreach (ReportKeyWordsDataDTO keyWordData in keyWordsDataList)
            {
                // For an IB report, the first KeyDeptName keyword gets the text of resource
                // FPTool0063, and the loop stops there. That keyword and every keyword after it
                // keep their existing ID and data type.
                if (report.ReportFlag == ReportFlagDTO.IB && keyWordData.KeyName.ToLower().Equals("KeyDeptName", StringComparison.OrdinalIgnoreCase))
                {
                    keyWordData.KeyValue = GetResourceName("FPTool0063");
                    break;
                }
                else
                {
                    keyWordData.ID = reportId;
                    keyWordData.KeyDataType = ReportKeyWordsDataTypeDTO.WorkArea;
                }
            }

            // Same session keys as CreateReport, with the flag taken from the stored report.
            TPContext.Current.Session["_saveTUFOData_d_ReportBasicDTO"] = report;
            TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO"] = bill;
            TPContext.Current.Session["_saveTUFOData_d_dataList"] = listData;
            TPContext.Current.Session["_saveTUFOData_d_keyWordsDataList"] = keyWordsDataList;
            TPContext.Current.Session["_saveTUFOData_d_ReportFlag"] = report.ReportFlag;
        }
        catch (Exception e)
        {
            logSrv.Warn("UpdateReport,reportId:" + reportId + "," + e.ToString());
            throw;
        }

    }

    /// <summary>
    /// 获取二进制数据数组
    /// </summary>
    /// <param name="ID"></param>
    /// <param name="OperatorType"></param>
    /// <returns></returns>
    [AjaxMethod]
    public string Download(string ID, string OperatorType)
    {
        // A one-byte array is the default, so when nothing is found the client receives that
        // single byte encoded rather than an empty string.
        byte[] retBytes = new byte[1];
        // The match is case-insensitive, and any other OperatorType, including null, takes the
        // template branch.
        if (String.Compare(OperatorType, "ReportData", StringComparison.OrdinalIgnoreCase) == 0)//如果是报表
        {
            // ID must be non-null. The length check sits outside the try, so a null ID throws to
            // the caller, while an empty ID returns the default byte.
            if (ID.Length > 0)
            {
                try
                {
                    IReportInterface _IReportInterface = ServiceFactory.getService() as IReportInterface;
                    ReportFormatDTO format = _IReportInterface.GetReportFormatByID(ID);
                    // The session entry is used only when the service returns no stored format.
                    if (format == null && TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] !=null)
                    {
                        format = TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO_ForCllFile"] as ReportFormatDTO;
                        // The session format counts only if its ReportID equals the requested ID,
                        // ignoring case.
                        if(format!=null && !string.Equals(format.ReportID,ID,StringComparison.CurrentCultureIgnoreCase))
                        {
                            format = null;
                        }
                        // The entry is removed whether or not it matched, so the fallback can
                        // serve at most one request.
                        TPContext.Current.Session.Remove("_saveTUFOData_d_ReportFormatDTO_ForCllFile");
                    }
                    // Exceptions inside these try blocks are swallowed, so a failed lookup also
                    // yields the default byte.
                    if (format != null)
                        retBytes = format.FormatData;
                }
                catch (Exception e)
                {
                }
            }
        }
        else//如果是模板
        {
            if (ID.Length > 0)
            {
                try
                {
                    ITemplateInterface _IReportInterface = ServiceFactory.getService() as ITemplateInterface;
                    ReportTemplateFormatDTO format = _IReportInterface.GetTemplateFormatByID(ID);
                    if (format != null)
                    {
                        // Billone data is preferred. The plain template bytes are used when it is
                        // null or only one byte long, matching the one-byte default used above.
                        if (format.TemplateBilloneData == null || format.TemplateBilloneData.Length == 1)
                        {
                            retBytes = format.TemplateData;
                        }
                        else
                            retBytes = format.TemplateBilloneData;
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        // Encoded as base64 for transport as a string over the AJAX call, mirroring the base64
        // input that Upload decodes.
        return Convert.ToBase64String(retBytes);
    }
    #endregion
}
