/*
 * Builds the browser-side JavaScript that opens a report or a report template in the page's cell
 * control, and computes report values on the server. InitPageData_New chooses between the template
 * path and the report path. The report path either creates a new report from a template
 * ("queryCreate") by calling CalcReport for each sheet, or reloads a saved report. The *_New
 * methods emit awaited, async-wrapped script, while GetTemplateData, GetReportData and LoadReport
 * emit the same steps as plain synchronous calls. All of them write into the shared fields
 * clientScript, calcReportjs, templateId, keyWordsString and keyWordsStringLinkQuery, and store
 * keyword lists in the session under updateId.
 */
using AjaxPro;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml;
using Ufida.T.EAP.Aop;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.EAP.QueryExt.Interface;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.Sys.Interface;
using Ufida.T.EAP.Aop.Common;
using Ufida.T.EAP.AopBase;
using Ufida.T.BAP.Webservice.Interface.Common;
using System.Linq;
using System.Text;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.EAP.Print.Utils;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;

public partial class FormReport_ReportPage : FormReportControlerBase
{
    #region New Refactor

    /// <summary>
    /// Dispatches on CurrentOperatorType: in Template mode PageId is itself the template id; every
    /// other mode goes through GetReportData_New, which decides further by action.
    /// </summary>
    private void InitPageData_New()
    {
        if (this.CurrentOperatorType == OperatorType.Template)
        {
            this.templateId = PageId;
            this.GetTemplateData_New(PageId);
        }
        else
        {
            this.GetReportData_New();
        }
    }

    /// <summary>
    /// Appends script that gets the packed cell object, creates cellTOBillOne/GBill if absent,
    /// downloads the template as Base64 and opens it, then clears it and marks it unmodified with
    /// the template flag set to '1'. If any call throws, the exception is swallowed before
    /// clientScript is reassigned, so earlier script is kept unchanged.
    /// </summary>
    private void GetTemplateData_New(String curPageId)
    {
        //拿到报表模板
        ITemplateInterface ReportTemplateInterface = ServiceFactory.getService() as ITemplateInterface;
        try
        {
            // This service call runs before any script is built, so a failure here reaches the
            // catch with clientScript untouched.
            List<ReportTemplateModelDTO> ResultData = ReportTemplateInterface.GetTemplateModelByID(curPageId);
            templateId = curPageId;
            string F7string = string.Empty;
            string HotKeys = string.Empty;
            string cellToBillCreateText = string.Empty;
            // Declares the client variable obj from the packed cell object named by
            // PageCommon.GetCellName(); the rest of the script is built on top of it.
            string PageCellReset = "var obj = await BillOneHelper.GetPackedBillOne(\"" + PageCommon.GetCellName() + "\");\r\n ";
            CellScriptCreator CellCreator = new CellScriptCreator("cellTOBillOne");
            cellToBillCreateText = " if (cellTOBillOne == null)\r\n {cellTOBillOne = await BillOneHelper.GetPackedBillOne(); GBill = cellTOBillOne;}\r\n";
            string IsTemplateReference = "";
            IsTemplateReference = " await cellTOBillOne.Clear(2); \r\n  await GBill.FDMore('SetModified', '0');await GBill.FCMore('cSetIsTemplate', '','1');\r\n";
            string ScriptResult;
            // The id is JavaScript-string-encoded so quotes or backslashes in it cannot end the
            // single-quoted literal; ReportPage.Download is called from the browser and its .value
            // holds the Base64 file.
            ScriptResult = "var Base64String = ReportPage.Download('" + HttpUtility.JavaScriptStringEncode(curPageId) + "', '" + OperatorType.Template.ToString() + "').value;\r\n ";
            ScriptResult += " var k = (await GBill.FDMore(\"Open2Base64\", Base64String)).value;\r\n ";
            // Order matters: the cell object must exist before Open2Base64 runs, and Clear(2) plus
            // the flag resets run only after the file is open. New script is always appended after
            // any script already in clientScript.
            clientScript = clientScript.Length > 0 ? clientScript + PageCellReset + cellToBillCreateText + ScriptResult + F7string + HotKeys + IsTemplateReference : PageCellReset + cellToBillCreateText + ScriptResult + F7string + HotKeys + IsTemplateReference;

            //兼容HTML5浏览器
            StringBuilder clientScriptBuilder = new StringBuilder();
            // The script contains await, which is only valid inside an async function, so the
            // whole accumulated clientScript is wrapped in ReportPageClientScript and invoked at
            // once.
            clientScriptBuilder.Append(@" async function ReportPageClientScript(){ ");
            clientScriptBuilder.Append(clientScript);
            clientScriptBuilder.Append("}");
            clientScriptBuilder.Append(@" ReportPageClientScript(); ");
            this.clientScript = clientScriptBuilder.ToString();
        }
        catch (System.Exception)
        { }
    }

    /// <summary>
    /// Handles the two report cases: "queryCreate" builds a new report from the template whose id
    /// is PageId, and Update with a non-empty PageId reloads a saved report. Any other combination
    /// leaves both script fields as they were.
    /// </summary>
    private void GetReportData_New()
    {
        if (string.Compare(this.action, "queryCreate", StringComparison.OrdinalIgnoreCase) == 0)
        {
            // The template script must be in clientScript first, because the sheet data computed
            // below is shown in the workbook that script opens.
            this.GetTemplateData_New(this.PageId);
            this.templateId = this.PageId;
            List<ReportKeyWordsDataDTO> _SearchCriteriaList = this.GetReportKeyWordsData();
            // The keyword list is stored in the session under updateId, the same key CalcReport
            // receives.
            TPContext.Current.Session[updateId] = _SearchCriteriaList;
            ITemplateInterface ReportTemplateInterface = ServiceFactory.getService() as ITemplateInterface;
            List<ReportTemplateFormulasDTO> formulasDTO = ReportTemplateInterface.GetTemplateFormulasByID(this.PageId); //取不定行
            List<ReportTemplateModelDTO> templateModelDTO = ReportTemplateInterface.GetTemplateModelByID(this.PageId);
            String resultExpected = String.Empty;
            StringBuilder buffer = new StringBuilder();
            buffer.Append("try{ var xmlData='';");
            int templateModelIndex = 0;
            // Formulas and template models are paired by position; when there are more formula
            // sheets than models, the index sticks to the last model. Example: 3 formula sheets
            // and 2 models use model indices 0, 1, 1.
            foreach (ReportTemplateFormulasDTO formulaDTO in formulasDTO)
            {
                if (templateModelIndex >= templateModelDTO.Count)
                {
                    templateModelIndex = templateModelDTO.Count - 1;
                }
                resultExpected = this.CalcReport(this.PageId, _SearchCriteriaList, formulaDTO.Sheet, formulaDTO, this.updateId, templateModelDTO[templateModelIndex].Rows, templateModelDTO[templateModelIndex].Cols);
                // Each sheet's computed result goes into xmlData and is shown on the sheet named
                // by formulaDTO.Sheet, followed by ResetTable().
                buffer.Append("xmlData='" + resultExpected + "';");
                buffer.Append("ShowReportData(xmlData," + formulaDTO.Sheet + ");ResetTable();");
                templateModelIndex++;
            }
            //计算对象可能不存在，如插入图表
            buffer.Append("}catch(ex){} (async function(){await cellTOBillOne.ReDraw();await cellTOBillOne.CalculateAll();ReCalcAssistFormula();resetCellsFormulaWithRefrence();await  GBill.FDMore('SetModified', '1');await GBill.FCMore('cSetIsTemplate', '','0');await cellTOBillOne.ShowWindow();})()");
            this.calcReportjs = buffer.ToString();
        }
        else if (this.PageId.Length > 0 && this.CurrentOperatorType == OperatorType.Update)
        {
            this.LoadReport_New(this.PageId);
            // Rebuilds keyWordsString and keyWordsStringLinkQuery from the report's stored keyword
            // values; the returned list is not used here.
            this.GetExistReportKeyWordsData(this.PageId); //手工制作查询条件
        }
    }
    #region AI重算添加部分
    /// <summary>
    /// Returns script only when the key contains "GL_AI_ReCalcTUFOData"; otherwise it returns an
    /// empty string. The script is "var markCells=[...]; markDeffreceCells(markCells);" built from
    /// the list cached by the data check service. A null or empty cache still emits an empty array
    /// and the call.
    /// </summary>
    protected string markCells(string aiSessionkey)
    {
        StringBuilder scriptMarkCell = new StringBuilder();
        if (!String.IsNullOrEmpty(aiSessionkey) && aiSessionkey.IndexOf("GL_AI_ReCalcTUFOData") > -1)
        {
            Ufida.T.GL.Interface.IDataCheckService dataCheckService = ServiceFactory.getService() as Ufida.T.GL.Interface.IDataCheckService;
            var cache = dataCheckService.GetSessionValue(aiSessionkey) as List<String>;
            scriptMarkCell.Append("var markCells=[");
            if (cache != null && cache.Count > 0)
            {
                string markCellAJson = string.Empty;
                // startLength marks the position just after "[", so a comma is written only before
                // the second and later objects, and skipped entries leave no stray comma. Example:
                // ["3_5","bad","7_2"] gives [{r:5,c:3},{r:2,c:7}].
                int startLength = scriptMarkCell.Length;
                foreach (var mks in cache)
                {
                    markCellAJson = getMarkCellJson(mks);
                    if (!string.IsNullOrEmpty(markCellAJson))
                    {
                        if (scriptMarkCell.Length > startLength)
                        {
                            scriptMarkCell.Append(",");
                        }
                        scriptMarkCell.Append("{");
                        scriptMarkCell.Append(markCellAJson);
                        scriptMarkCell.Append("}");
                    }
                }
            }
            scriptMarkCell.Append("]; ");
            scriptMarkCell.Append(" markDeffreceCells(markCells); ");

        }
        return scriptMarkCell.ToString();
    }

    /// <summary>
    /// Expects exactly "col_row": the part before the underscore becomes c and the part after
    /// becomes r, inserted unquoted. "3_5" gives "r:5,c:3"; "12" or "1_2_3" gives an empty string.
    /// </summary>
    private string getMarkCellJson(string mks)
    {
        string markCellJson = string.Empty;
        if (!string.IsNullOrEmpty(mks))
        {
            var s = mks.Split('_');
            if (s.Length == 2)
            {
                markCellJson = string.Format("r:{0},c:{1}", s[1], s[0]);
            }
        }
        return markCellJson;
    }

    /// <summary>
    /// Reads AISessionKey from the request and appends any cell-marking script after the given
    /// calculation script text.
    /// </summary>
    protected string MarkDeffrence(string calcReportjs)
    {
        var aiSessionkey = HttpGetter.GetString("AISessionKey");
        string repairCellsJsonArray = markCells(aiSessionkey);
        return (calcReportjs + repairCellsJsonArray);
    }
    #endregion
    /// <summary>
    /// Reloads a saved report: per-sheet data, basic info, and keyword values, which are stored in
    /// the session before the basic-info check. If basic info is missing, the method returns with
    /// clientScript and calcReportjs unchanged and templateId not updated.
    /// </summary>
    private void LoadReport_New(string reportId)
    {
        // The report service is looked up once and cached in the field for later calls.
        if (_IReportInterface == null)
        { _IReportInterface = ServiceFactory.getService() as IReportInterface; }

        List<ReportDataDTO> reportDataDTOList = _IReportInterface.GetReportDataByID(reportId);
        string Rows = string.Empty;
        string Cols = string.Empty;
        string ScriptResult = string.Empty;
        string PageCellReset = "var obj = document.getElementById(\"" + PageCommon.GetCellName() + "\");\r\n  ";
        StringBuilder scriptBuilder = new StringBuilder();
        string resultXml = string.Empty;
        ReportBasicDTO reportBasicDTO = _IReportInterface.GetReportBasicByID(reportId);
        List<ReportKeyWordsDataDTO> _SearchCriteriaList = this.keyWordsService.GetReportKeyValue(reportId);
        TPContext.Current.Session[updateId] = _SearchCriteriaList;
        if (reportBasicDTO != null)
        {
            this.templateId = reportBasicDTO.TemplateId;
        }
        else
        {
            return;
        }
        CellScriptCreator CellCreator = new CellScriptCreator("cellTOBillOne");
        // Only Draft or Imputed reports get a calculation script; for any other flag scriptBuilder
        // stays empty, so calcReportjs ends up holding only the marking script.
        if (reportBasicDTO.ReportFlag == ReportFlagDTO.Draft || reportBasicDTO.ReportFlag == ReportFlagDTO.Imputed)
        {
            scriptBuilder.Append("try{ var xmlData='';\r\n ");
            if (reportDataDTOList.Count > 0)
            {
                foreach (ReportDataDTO reportData in reportDataDTOList)
                {
                    // Row and column scripts are collected for every sheet, changed or not, and
                    // later run in clientScript after the file is opened.
                    Rows += CellCreator.SetRows(reportData.Rows, reportData.Sheet);
                    Cols += CellCreator.SetCols(reportData.Cols, reportData.Sheet);
                    // Only sheets whose template changed are cleared and refilled with their
                    // stored data, which is first converted by AdaptJsonXml and then by
                    // CreateReportJson.
                    if (reportData.TemplateChanged == TemplateChangeFlagDTO.Changed)
                    {
                        resultXml = FormReportCommon.CreateReportJson(AdaptJsonXml(reportData.ReportData), false);
                        scriptBuilder.Append("await ClearReport(").Append(reportData.Sheet).Append(");\r\n");
                        scriptBuilder.Append("xmlData='" + resultXml + "';\r\n");
                        scriptBuilder.Append("  await ShowReportData(xmlData," + reportData.Sheet + ");\r\n");
                    }
                }
                ScriptResult = CellCreator.Login();
            }
            // After the per-sheet block, recalculates the whole workbook and reapplies formulas
            // that use references.
            scriptBuilder.Append("}catch(ex){} (async function(){await cellTOBillOne.CalculateAll();await resetCellsFormulaWithRefrence();})()");
        }
        // Creates cellTOBillOne and points GBill at it only if it does not exist yet, so earlier
        // script that already created it is not replaced.
        ScriptResult = " if (cellTOBillOne == null) \r\n {cellTOBillOne = await BillOneHelper.GetPackedBillOne();\r\n GBill = cellTOBillOne;\r\n}";

        string IsTemplateReference = "";
        IsTemplateReference = " await cellTOBillOne.Clear(2); \r\n  await GBill.FDMore('SetModified', '0');\r\n";

        // Passing OperatorType.Update asks Download for the saved report file instead of the
        // template file.
        string ScriptOpen = " var Base64String = ReportPage.Download('" + HttpUtility.JavaScriptStringEncode(reportId) + "', '" + OperatorType.Update.ToString() + "').value;\r\n ";
        ScriptOpen += " var k = (await GBill.FDMore(\"Open2Base64\", Base64String)).value;\r\n ";

        // Final order: get obj, create the control, open the file, apply row and column settings,
        // then Clear(2) and mark the workbook unmodified.
        clientScript = clientScript.Length > 0 ? clientScript + PageCellReset + ScriptResult + ScriptOpen + Rows + Cols + IsTemplateReference : PageCellReset + ScriptResult + ScriptOpen + Rows + Cols + IsTemplateReference;

        //兼容HTML5浏览器
        StringBuilder clientScriptBuilder = new StringBuilder();
        // Unlike the template path, this wraps the script in an anonymous async function that runs
        // immediately.
        clientScriptBuilder.Append("(async function(){");
        clientScriptBuilder.Append(clientScript);
        clientScriptBuilder.Append("})();");
        this.clientScript = clientScriptBuilder.ToString();
        this.calcReportjs = scriptBuilder.ToString();

        this.calcReportjs = MarkDeffrence(calcReportjs);
    }
    #endregion
    /// <summary>
    /// 取关键字
    /// </summary>
    /// <returns></returns>
    private List<ReportKeyWordsDataDTO> GetReportKeyWordsData()
    {
        // The current query-dialog search plan is looked up under "TUFO_" plus PageId for the
        // current user; it is used only in the queryCreate branch.
        ISearchService searchService = ServiceFactory.getService() as ISearchService;
        SearchPlanInfo plan = searchService.GetCurrentSearchPlan("TUFO_" + this.PageId, SearchStyle.QueryDialog, CurrentUser.UserID);

        String nodeName = "<k>";
        StringBuilder builder = new StringBuilder();
        this.keyWordsString = string.Empty;
        List<ReportKeyWordsDataDTO> _SearchCriteriaList = new List<ReportKeyWordsDataDTO>();
        IKeyWords ReportKeyWords = ServiceFactory.getService() as IKeyWords;
        // When true, non-empty request parameters override the stored values. It is false for
        // queryCreate, because those values come straight from the search plan.
        Boolean isCreated = true;

        // Three sources: the template's keywords in Template mode, the search plan for
        // queryCreate, and otherwise the values saved with the report.
        if (this.CurrentOperatorType == OperatorType.Template)
            _SearchCriteriaList = ReportKeyWords.GetTemplateKeyWords(this.PageId);
        else if ("queryCreate".Equals(this.action,StringComparison.CurrentCultureIgnoreCase))
        {
            _SearchCriteriaList = getKeyWordsBySearchPlan(plan, ReportKeyWordsDataTypeDTO.REPORT_KEY_CLASS_VARIANT);
            isCreated = false;
        }
        else
            _SearchCriteriaList = ReportKeyWords.GetReportKeyValue(this.PageId);

        builder.Append(nodeName);

        foreach (ReportKeyWordsDataDTO data in _SearchCriteriaList)
        {
            // The request parameter is looked up by the keyword's own name, and an empty value
            // keeps the stored one.
            string value = HttpGetter.GetString(data.KeyName);
            if (isCreated)
            {
                if (!String.IsNullOrEmpty(value))
                    data.KeyValue = value;
            }

            // Names and values are written without escaping, giving for example
            // "<k><KeyYear></KeyYear><KeyMonth>5</KeyMonth></k>".
            builder.Append("<").Append(data.KeyName).Append(">");
            builder.Append(data.KeyValue);
            builder.Append("</").Append(data.KeyName).Append(">");
        }
        builder.Append("</k>");
        this.keyWordsString = builder.ToString();

        // keyWordsString keeps the raw values, while keyWordsStringLinkQuery is the copy that gets
        // year and month defaults below.
        keyWordsStringLinkQuery = keyWordsString;

        #region 关键字年月默认处理
        // Defaults come from the accounting period that contains the user's login date.
        PeriodDTO period = this.periodService.GetPeriodInfo(this.ThisUser.LoginDate);

        //关键字年月份默认当前系统设置的值
        if (keyWordsStringLinkQuery.IndexOf("<KeyYear>") != -1)
        {
            // Only the first <KeyYear> element is checked. If its content is empty or only
            // whitespace, the current year is inserted right after the opening tag, and any
            // whitespace is kept after the inserted value.
            int InsertIndex = keyWordsStringLinkQuery.IndexOf("<KeyYear>") + "<KeyYear>".Length;

            string curContext = keyWordsStringLinkQuery.Substring(InsertIndex);
            curContext = curContext.Substring(0, curContext.IndexOf("</KeyYear>"));

            if (string.IsNullOrEmpty(curContext.Trim()))
            {
                keyWordsStringLinkQuery = keyWordsStringLinkQuery.Insert(InsertIndex, period.CurrentYear.ToString());
            }
        }
        // Same rule for <KeyMonth>, filled from the current period number.
        if (keyWordsStringLinkQuery.IndexOf("<KeyMonth>") != -1)
        {
            int InsertIndex = keyWordsStringLinkQuery.IndexOf("<KeyMonth>") + "<KeyMonth>".Length;

            string curContext = keyWordsStringLinkQuery.Substring(InsertIndex);
            curContext = curContext.Substring(0, curContext.IndexOf("</KeyMonth>"));

            if (string.IsNullOrEmpty(curContext.Trim()))
            {
                keyWordsStringLinkQuery = keyWordsStringLinkQuery.Insert(InsertIndex, period.CurrentPeriod.ToString());
            }
        }
        #endregion
        return _SearchCriteriaList;
    }

    /// <summary>
    /// Turns search plan items into keyword DTOs; a null plan gives an empty list. KeyMonthEnd
    /// items are skipped.
    /// </summary>
    private List<ReportKeyWordsDataDTO> getKeyWordsBySearchPlan(SearchPlanInfo planInfo, ReportKeyWordsDataTypeDTO keyDataType)
    {
        var keyList = new List<ReportKeyWordsDataDTO>();
        if (planInfo != null)
        {
            ReportKeyWordsDataDTO tmpKey;
            foreach (SearchPlanItem item in planInfo.SearchPlanItems)
            {
                if (item.SearchItem.FieldName == "KeyMonthEnd")//报表不支持置顶间的查询
                    continue;
                tmpKey = new ReportKeyWordsDataDTO();
                tmpKey.ID = item.ID != null ? item.ID.ToString() : string.Empty;
                tmpKey.KeyName = item.SearchItem.FieldName;
                switch (item.SearchItem.FieldName)
                {
                    // Account keywords take the display text (BeginText), sorted by
                    // sortAccountString. KeyProof maps "1" to "Y" and "0" to "N", and any other
                    // value leaves KeyValue unset. All other keywords take BeginValue.
                    case "KeyAccount":
                        tmpKey.KeyValue = sortAccountString(item.BeginText);
                        break;
                    case "KeyAccountType":
                        tmpKey.KeyValue = sortAccountString(item.BeginText);
                        break;
                    case "KeyProof":
                        if (item.BeginValue == "1")
                            tmpKey.KeyValue = "Y";
                        if (item.BeginValue == "0")
                            tmpKey.KeyValue = "N";
                        break;
                    default:
                        tmpKey.KeyValue = item.BeginValue;
                        break;
                }
                tmpKey.KeyDataType = keyDataType;
                tmpKey.SortId = item.OrderNum;
                tmpKey.Ts = item.Ts;
                keyList.Add(tmpKey);
            }
        }
        return keyList;
    }

    /// <summary>
    /// AjaxPro-callable. It loads the report with the synchronous script when
    /// TUFOPrintHelper.IsTplusBrowser() is true and the async one otherwise, then recomputes every
    /// sheet. It returns three parts joined by "_____|||||": the sheet results, the defaulted
    /// keyword string, and the HTML-decoded assist formula string.
    /// </summary>
    [AjaxPro.AjaxMethodAttribute()]
    public string GetReportFormulaXml(string reportData_ID)
    {
        PageId = reportData_ID;

        if (TUFOPrintHelper.IsTplusBrowser())
        {
            this.LoadReport(PageId);
        }
        else
        {
            this.LoadReport_New(PageId);
        }

        // GetReportKeyWordsData runs after this and rebuilds both keyword strings, so its output,
        // with year and month defaults, is what ends up in the return value.
        this.GetExistReportKeyWordsData(this.PageId); //手工制作查询条件

        List<ReportKeyWordsDataDTO> _SearchCriteriaList = this.GetReportKeyWordsData();

        TPContext.Current.Session[updateId] = _SearchCriteriaList;
        ITemplateInterface ReportTemplateInterface = ServiceFactory.getService() as ITemplateInterface;
        // templateId here was set from the report's basic info during loading; formulas and models
        // are read from the template, not from the report id.
        List<ReportTemplateFormulasDTO> formulasDTO = ReportTemplateInterface.GetTemplateFormulasByID(this.templateId); //取不定行
        List<ReportTemplateModelDTO> templateModelDTO = ReportTemplateInterface.GetTemplateModelByID(this.templateId);
        String resultExpected = String.Empty;
        StringBuilder builder = new StringBuilder();
        int templateModelIndex = 0;
        foreach (ReportTemplateFormulasDTO formulaDTO in formulasDTO)
        {
            if (templateModelIndex >= templateModelDTO.Count)
            {
                templateModelIndex = templateModelDTO.Count - 1;
            }
            resultExpected = this.CalcReport(this.templateId, _SearchCriteriaList, formulaDTO.Sheet, formulaDTO, this.updateId, templateModelDTO[templateModelIndex].Rows, templateModelDTO[templateModelIndex].Cols);
            // Sheet results are concatenated with no separator between them.
            builder.AppendFormat("{0}", resultExpected);
            templateModelIndex++;
        }


        return String.Format("{0}_____|||||{1}_____|||||{2}", builder.ToString(), keyWordsStringLinkQuery, HttpUtility.HtmlDecode(this.assistFormulaString));
    }

    /// <summary>
    /// 取报表模板
    /// </summary>
    private void GetTemplateData(String curPageId)
    {
        ITemplateInterface templateService = ServiceFactory.getService() as ITemplateInterface;
        try
        {
            templateService.GetTemplateModelByID(curPageId);
            templateId = curPageId;
            string cellObjectScript = "var obj = document.getElementById(\"" + PageCommon.GetCellName() + "\");\r\n ";
            new CellScriptCreator("cellTOBillOne");
            string cellCreateScript = " if (cellTOBillOne == null)\r\n {cellTOBillOne = new Ufida.T.cellTOBillOne(); GBill = obj;}\r\n";
            string templateResetScript = " cellTOBillOne.Clear(2); \r\n  GBill.FD('SetModified', '0');GBill.FC('cSetIsTemplate', '','1');\r\n";
            string openScript = "var Base64String = ReportPage.Download('" + HttpUtility.JavaScriptStringEncode(curPageId) + "', '" + OperatorType.Template.ToString() + "').value;\r\n ";
            openScript += " var k = GBill.FD(\"Open2Base64\", Base64String);\r\n ";
            string templateScript = cellObjectScript + cellCreateScript + openScript + templateResetScript;
            clientScript = clientScript.Length > 0 ? clientScript + templateScript : templateScript;
        }
        catch (System.Exception)
        { }
    }

    /// <summary>
    /// 取报表数据
    /// </summary>
    private void GetReportData()
    {
        if (string.Compare(this.action, "queryCreate", StringComparison.OrdinalIgnoreCase) == 0)
        {
            this.GetTemplateData(this.PageId);
            this.templateId = this.PageId;

            List<ReportKeyWordsDataDTO> _SearchCriteriaList = this.GetReportKeyWordsData();
            TPContext.Current.Session[updateId] = _SearchCriteriaList;
            ITemplateInterface ReportTemplateInterface = ServiceFactory.getService() as ITemplateInterface;
            List<ReportTemplateFormulasDTO> formulasDTO = ReportTemplateInterface.GetTemplateFormulasByID(this.PageId); //取不定行
            List<ReportTemplateModelDTO> templateModelDTO = ReportTemplateInterface.GetTemplateModelByID(this.PageId);
            String resultExpected = String.Empty;
            StringBuilder buffer = new StringBuilder();
            buffer.Append("try{ var xmlData='';");
            int templateModelIndex = 0;
            foreach (ReportTemplateFormulasDTO formulaDTO in formulasDTO)
            {
                if (templateModelIndex >= templateModelDTO.Count)
                {
                    templateModelIndex = templateModelDTO.Count - 1;
                }
                resultExpected = this.CalcReport(this.PageId, _SearchCriteriaList, formulaDTO.Sheet, formulaDTO, this.updateId, templateModelDTO[templateModelIndex].Rows, templateModelDTO[templateModelIndex].Cols);
                buffer.Append("xmlData='" + resultExpected + "';");
                buffer.Append("ShowReportData(xmlData," + formulaDTO.Sheet + ");ResetTable();");
                templateModelIndex++;
            }
            //计算对象可能不存在，如插入图表
            buffer.Append("}catch(ex){} cellTOBillOne.ReDraw();cellTOBillOne.CalculateAll();ReCalcAssistFormula();resetCellsFormulaWithRefrence();GBill.FD('SetModified', '1');GBill.FC('cSetIsTemplate', '','0');");
            this.calcReportjs = buffer.ToString();
        }
        else if (this.PageId.Length > 0 && this.CurrentOperatorType == OperatorType.Update)
        {
            this.LoadReport(this.PageId);
            this.GetExistReportKeyWordsData(this.PageId); //手工制作查询条件
        }
    }

    /// <summary>
    /// 加载报表
    /// </summary>
    private void LoadReport(string reportId)
    {
        if (_IReportInterface == null)
        { _IReportInterface = ServiceFactory.getService() as IReportInterface; }

        List<ReportDataDTO> dataList = _IReportInterface.GetReportDataByID(reportId);
        string rowScript = string.Empty;
        string colScript = string.Empty;
        string cellObjectScript = "var obj = document.getElementById(\"" + PageCommon.GetCellName() + "\");\r\n  ";
        StringBuilder calcBuilder = new StringBuilder();
        ReportBasicDTO basicDTO = _IReportInterface.GetReportBasicByID(reportId);
        TPContext.Current.Session[updateId] = this.keyWordsService.GetReportKeyValue(reportId);
        if (basicDTO == null)
        {
            return;
        }
        this.templateId = basicDTO.TemplateId;

        CellScriptCreator creator = new CellScriptCreator("cellTOBillOne");
        // As in the async path, only Draft or Imputed reports build the calculation script; sheets
        // with a changed template are cleared and refilled.
        if (basicDTO.ReportFlag == ReportFlagDTO.Draft || basicDTO.ReportFlag == ReportFlagDTO.Imputed)
        {
            calcBuilder.Append("try{ var xmlData='';\r\n ");
            foreach (ReportDataDTO sheetData in dataList)
            {
                rowScript += creator.SetRows(sheetData.Rows, sheetData.Sheet);
                colScript += creator.SetCols(sheetData.Cols, sheetData.Sheet);
                if (sheetData.TemplateChanged == TemplateChangeFlagDTO.Changed)
                {
                    string sheetJson = FormReportCommon.CreateReportJson(AdaptJsonXml(sheetData.ReportData), false);
                    calcBuilder.Append("ClearReport(" + sheetData.Sheet + ");\r\n");
                    calcBuilder.Append("xmlData='" + sheetJson + "';\r\n");
                    calcBuilder.Append("  ShowReportData(xmlData," + sheetData.Sheet + ");\r\n");
                }
            }
            if (dataList.Count > 0)
            {
                creator.Login();
            }
            calcBuilder.Append("}catch(ex){}cellTOBillOne.CalculateAll();resetCellsFormulaWithRefrence();");
        }

        string cellCreateScript = " if (cellTOBillOne == null) \r\n {cellTOBillOne = new Ufida.T.cellTOBillOne();\r\n GBill = obj;\r\n}";
        string resetScript = " cellTOBillOne.Clear(2); \r\n  GBill.FD('SetModified', '0');\r\n";
        string openScript = " var Base64String = ReportPage.Download('" + HttpUtility.JavaScriptStringEncode(reportId) + "', '" + OperatorType.Update.ToString() + "').value;\r\n ";
        openScript += " var k = GBill.FD(\"Open2Base64\", Base64String);\r\n ";

        // Same order as the async version: get obj, create the control, open the file, apply rows
        // and columns, then reset.
        string reportScript = cellObjectScript + cellCreateScript + openScript + rowScript + colScript + resetScript;
        clientScript = clientScript.Length > 0 ? clientScript + reportScript : reportScript;
        this.calcReportjs = MarkDeffrence(calcBuilder.ToString());
    }

    /// <summary>
    /// 通过预览查询预置需要的关键字
    /// </summary>
    /// <param name="reportId"></param>
    /// <returns></returns>
    private List<ReportKeyWordsDataDTO> GetExistReportKeyWordsData(object reportId)
    {
        String nodeName = "<k>";
        StringBuilder builder = new StringBuilder();
        this.keyWordsString = string.Empty;
        List<ReportKeyWordsDataDTO> _SearchCriteriaList = new List<ReportKeyWordsDataDTO>();
        IKeyWords ReportKeyWords = ServiceFactory.getService() as IKeyWords;

        _SearchCriteriaList = ReportKeyWords.GetReportKeyValue(reportId);

        builder.Append(nodeName);

        foreach (ReportKeyWordsDataDTO data in _SearchCriteriaList)
        {
            builder.Append("<").Append(data.KeyName).Append(">");
            builder.Append(data.KeyValue);
            builder.Append("</").Append(data.KeyName).Append(">");
        }
        builder.Append("</k>");
        this.keyWordsString = builder.ToString();

        keyWordsStringLinkQuery = keyWordsString;
        return _SearchCriteriaList;
    }

    /// <summary>
    /// Converts stored report XML through FormReportCommon.ConvertFormReportXml before it is turned
    /// into client JSON.
    /// </summary>
    private string AdaptJsonXml(string xmlData)
    {
        return FormReportCommon.ConvertFormReportXml(xmlData);
    }
    
    /// <summary>
    /// 显示报表数据
    /// </summary>
    /// <param name="result">返回数据集</param>
    private void ShowReportData(string result)
    {
        if (result == string.Empty)
            return;
        StringBuilder str = new StringBuilder();
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(result);
            XmlElement elems = doc.DocumentElement;
            if (elems.ChildNodes.Count < 1)
            {
                return;
            }
            int row = elems.ChildNodes.Count;

            var cellToBillOneName = PageCommon.GetCellName();
            CellScriptCreator CellCreater = new CellScriptCreator(cellToBillOneName);

            str.Append(" <script lanuage=\"javascript\" type=\"text/javascript\" >\r\n");

            foreach (XmlNode item in elems.ChildNodes)
            {
                // The length check is made before trimming, so whitespace-only text passes and is
                // written as an empty value.
                if (item.Attributes["row"] != null && item.Attributes["col"] != null && item.InnerText.Length > 0)
                {
                    // S takes the column first and the row second.
                    str.Append(CellCreater.S(Convert.ToInt32(item.Attributes["col"].Value), Convert.ToInt32(item.Attributes["row"].Value), item.InnerText.Trim())).Append("\r\n");
                }
            }
            str.Append("</script>").Append("\r\n");
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), string.Empty, str.ToString());
        }
        catch (XmlException e)
        {

        }
    }

    /// <summary>
    /// Sorts the ';'-separated account list with the default string comparer, but returns a single
    /// entry with a trailing ';' (for example "1002;") unchanged. Example: "1122;1001;1002" becomes
    /// "1001;1002;1122". With other empty parts, such as "b;a;", the empty entry sorts first,
    /// giving ";a;b".
    /// </summary>
    private String sortAccountString(String accounts)
    {
        if (String.IsNullOrEmpty(accounts))
        {
            return accounts;
        }
        String[] accountLst = accounts.Split(';');
        if (accountLst.Length == 2 && String.IsNullOrEmpty(accountLst[1]))
        { return accounts; }
        Array.Sort(accountLst);
        return String.Join(";", accountLst);
    }
}
