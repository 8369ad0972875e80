/*
 * Runs the server side of the form-report page: AJAX methods called from the browser, plus helpers
 * the page uses itself. The save methods read objects that must already sit in session under fixed
 * keys, pass them to the template or report services, write the grid data through FormReportCommon
 * and then remove those keys. The permission and duplicate checks first work out a menu code or a
 * keyword list from template and report records, then ask the operation, report and authorization
 * services. Other helpers emit the client-side CheckFormulas script, build drill-down link URLs
 * and register or clear mutex tasks for the page URL.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Ufida.T.TUFO.FormReport.UIP;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.SM.Interface;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Privilege.Interface;
using System.Xml;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.Aop;
using System.Web.SessionState;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Cache.Interface;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.SystemObject;


public partial class FormReport_ReportPage : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
{
    #region 验证公式
    /// <summary>
    /// Builds the JavaScript source of a client function CheckFormulas and stores it in
    /// checkFormulaJs. When the page is not in FormReport mode, or PageId is empty, the function
    /// body stays empty.
    /// </summary>
    private void CreateCheckFormulaJs()
    {
        // The script is built as text, one statement per line, so its braces must balance: the
        // "with" block opened below is closed before the function's own closing brace.
        StringBuilder js = new StringBuilder();

        js.Append("function CheckFormulas(){").Append("\r\n");

        if (CurrentOperatorType == OperatorType.FormReport)
        {
            if (PageId.Length > 0)
            {
                ReportBasicDTO reportObj = _IReportInterface.GetReportBasicByID(PageId);

                List<ReportFormulaCheckDTO> reportCheckFormulaList = new List<ReportFormulaCheckDTO>();
                // The match ignores case, so "QueryCreate" also takes this branch. In that branch
                // reportObj is still fetched but not used.
                if (action.ToLower() == "querycreate")
                {
                    //报表查询主键不对,必需要报表ID进行查找
                    reportCheckFormulaList = this.templateService.GetReportCheckFormula(PageId);
                }
                else
                {
                    reportCheckFormulaList = this.templateService.GetReportCheckFormula(reportObj.TemplateId);
                }

                // Rows and Cols come from sheet 0, while every other call uses the current sheet.
                js.Append("var Rows=cellTOBillOne.GetRows(0);").Append("\r\n");

                js.Append("var Cols=cellTOBillOne.GetCols(0);").Append("\r\n");

                js.Append("var sheet=cellTOBillOne.GetCurSheet();").Append("\r\n");

                js.Append("var row = 0, col = 0;").Append("\r\n");
                // Inside this with block the script calls SetFormula, CalculateAll and
                // GetCellString without a prefix, so they resolve on the cell control.
                js.Append("with(cellTOBillOne)\r\n{\r\n").Append("\r\n");

                // Looks for a cell that holds neither a formula nor text, to use as a scratch
                // cell. The break leaves only the row loop, so the scan goes on through later
                // columns, and row/col end up at the first such cell of the last column that has
                // one. If no cell qualifies they stay 0,0.
                js.Append("for(var c=0;c<Cols;c++)").Append("\r\n");
                js.Append("for (var r = 0; r < Rows; r++)").Append("\r\n");
                js.Append("{").Append("\r\n");
                js.Append("if (cellTOBillOne.IsFormulaCell(c, r, sheet) < 1 && cellTOBillOne.GetCellString(c, r, sheet).length < 1)").Append("\r\n");
                js.Append("{").Append("\r\n");
                js.Append("row = r; col = c;break;").Append("\r\n");
                js.Append("}").Append("\r\n");
                js.Append("}").Append("\r\n");
                js.Append("var k=0;");
                // Only entries with both a formula and an error description are emitted. Each one
                // overwrites the same scratch cell with Check("formula","description"),
                // recalculates the whole sheet and reads the cell text into x.
                foreach (ReportFormulaCheckDTO reportFormulaCheckDTO in reportCheckFormulaList)
                {
                    if (reportFormulaCheckDTO.Formulas.Length > 0 && reportFormulaCheckDTO.ErrDescript.Length > 0)
                    {
                        //检查表
                        js.Append("var formula=\"Check(\\\"" + reportFormulaCheckDTO.Formulas + "\\\",\\\"" + reportFormulaCheckDTO.ErrDescript + "\\\")\";").Append("\r\n");
                        js.Append("SetFormula(col,row,sheet,formula);").Append("\r\n");
                        js.Append("CalculateAll();").Append("\r\n");


                        js.Append("var x= GetCellString(col,row,sheet);").Append("\r\n");
                    }
                }
                js.Append("}\r\n");
            }
        }
        js.Append("}");
        // The stored script is used later by other page code; this method only produces it.
        this.checkFormulaJs = js.ToString();
    }
    #endregion

    [AjaxPro.AjaxMethod]
    public string VerifyFormula(string formulaText)
    {
       // Passes the formula text to the base-class check and returns its result string unchanged.
       return base.VeryFormula(formulaText);
    }
    [AjaxPro.AjaxMethod]
    public double RGB(string red, string green, string blue)
    {
        string val = PageCommon.GetRgb(red, green, blue);
        return Convert.ToDouble(val);
    }
    /// <summary>
    /// 判断工具栏是否存在编辑按钮
    /// </summary>
    /// <returns></returns>
    public bool CheckHasEditRight()
    {
        // Checks the page's own toolbar. The result is true as soon as any button is named "edit",
        // in any letter case.
        List<ToolButtonInfo> listToolButton = GetListToolBar();
        foreach (ToolButtonInfo toolbuttoninfo in listToolButton)
        {
            if (String.Compare(toolbuttoninfo.Name, "edit", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
        }
        return false;
    }

    [AjaxPro.AjaxMethod]
    public bool HasExitRight(string templateId, string reportId, string operateType)
    {
        // menuCode stays empty unless one of the two operateType branches sets it. An empty code
        // is still passed to GetButtons below.
        string menuCode = string.Empty;

        if (String.Compare(operateType, OperatorType.FormReport.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
        {
            //报表调用模板
            GetAccountState();
            try
            {
                // The templateId parameter takes precedence. If it is non-empty but not a GUID,
                // the reportId path is skipped and menuCode stays empty.
                if (templateId.Length > 0)
                {
                    if (PageCommon.IsGuidValidate(templateId))
                    {
                        ReportTemplateBasicDTO templateBasicDTO = new ReportTemplateBasicDTO();
                        templateBasicDTO = templateService.GetTemplateBasicByID(templateId);
                        menuCode = templateBasicDTO.MenuCode;
                    }
                }
                else if (reportId.Length > 0)
                {
                    ReportBasicDTO reportObj = _IReportInterface.GetReportBasicByID(reportId);

                    ReportTemplateBasicDTO templateBasicDTO = new ReportTemplateBasicDTO();
                    // Uses the report's template when it is a GUID, otherwise the page's
                    // templateId field. If neither is valid, an empty DTO is used and MenuCode
                    // comes from its default.
                    if (PageCommon.IsGuidValidate(reportObj.TemplateId))
                    {
                        templateBasicDTO = templateService.GetTemplateBasicByID(reportObj.TemplateId);
                    }
                    else if (PageCommon.IsGuidValidate(this.templateId))
                    {
                        templateBasicDTO = templateService.GetTemplateBasicByID(this.templateId);
                    }


                    menuCode = templateBasicDTO.MenuCode;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception )
            {
                return false;
            }
        }

        if (String.Compare(operateType, OperatorType.Template.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
        {
            // In Template mode, a valid id also switches the subsystem and the page's operator
            // type. The menu code is always "FIR01", whatever the template's own MenuCode is.
            if (PageCommon.IsGuidValidate(templateId))
            {
                ReportTemplateBasicDTO t = new ReportTemplateBasicDTO();
                t = templateService.GetTemplateBasicByID(templateId);
                base.SetSubSys(t.SubSysId);

                this.CurrentOperatorType = OperatorType.Template;
                menuCode = "FIR01";
            }
        }

        // Returns true only if the operation service lists a button named "edit" (any case) for
        // the resolved menu code.
        List<ToolButtonInfo> listToolButton = _IOperationService.GetButtons(menuCode,1, false) as List<ToolButtonInfo>;
        foreach (ToolButtonInfo toolbuttoninfo in listToolButton)
        {
            if (String.Compare(toolbuttoninfo.Name, "edit", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
        }
        return false;
    }

    [AjaxPro.AjaxMethod]
    public string HasSameReport(string templateId, string sessionId)
    {
        // The result is a string for the browser: "false" when no duplicate exists, otherwise the
        // name built from the keywords.
        string result = "false";

        List<ReportKeyWordsDataDTO> keyDatalist = new List<ReportKeyWordsDataDTO>();
        if (TPContext.Current.Session[sessionId] != null)
        {
            // The session entry named by sessionId is expected to hold a
            // List<ReportKeyWordsDataDTO>; any other type makes the cast throw.
            keyDatalist = (List<ReportKeyWordsDataDTO>)TPContext.Current.Session[sessionId];
        }
                  
        // SetKeyList fills the values in this list in place, before the KeyProof entry is filtered
        // out below.
        this.SetKeyList(keyDatalist, templateId);//设定值

        //排除年月周期
        List<ReportKeyWordsDataDTO> newlist = new List<ReportKeyWordsDataDTO>();
        foreach (ReportKeyWordsDataDTO model in keyDatalist)
        {
            if (String.Compare(model.KeyName, "KeyProof", StringComparison.OrdinalIgnoreCase) != 0)
            {
                 newlist.Add(model);
            }
        }

        // Only the remaining keywords decide whether a report already exists. Two reports that
        // differ only in KeyProof count as the same.
        if (_IReportInterface.HasSameReport(templateId, newlist))
        {
            result = FormReportCommon.CreateKeyReportName(newlist);         
        }
        return result;
    }

    /// <summary>
    /// 保存是判断关键字是否已经存在
    /// </summary>
    /// <param name="templateId">模板ID</param>
    /// <param name="sessionId">关键字影射</param>
    /// <param name="reportId">报表ID</param>
    /// <returns>true or false</returns>

    [AjaxPro.AjaxMethod]
    public string HasAnotherSameReport(string templateId, string sessionId, string reportId)
    {
        // Returns "false" when saving may go ahead, or a prompt text with the existing report's
        // code when another report would be overwritten.
        string result = "false";

        List<ReportKeyWordsDataDTO> keyDatalist = new List<ReportKeyWordsDataDTO>();
        if (TPContext.Current.Session[sessionId] != null)
        {
            keyDatalist = (List<ReportKeyWordsDataDTO>)TPContext.Current.Session[sessionId];
        }

        // Same keyword preparation as HasSameReport: session list, values filled in by SetKeyList,
        // KeyProof removed.
        this.SetKeyList(keyDatalist, templateId);//设定值

        //排除年月周期
        List<ReportKeyWordsDataDTO> newlist = new List<ReportKeyWordsDataDTO>();
        foreach (ReportKeyWordsDataDTO model in keyDatalist)
        {
            if (String.Compare(model.KeyName, "KeyProof", StringComparison.OrdinalIgnoreCase) != 0)
            {
                newlist.Add(model);
            }
        }

        if (_IReportInterface.HasSameReport(templateId, newlist))
        {
            ReportTemplateBasicDTO templateBasicDTO = templateService.GetTemplateBasicByID(templateId);

            //切换子系统
            this.SetSubSys(templateBasicDTO.SubSysId);

            //获得字典
            Dictionary<string, ReportKeyWordsDataDTO> keyDic = new Dictionary<string, ReportKeyWordsDataDTO>();
            foreach (ReportKeyWordsDataDTO dto in newlist)
            {
                // Dictionary.Add throws if two keywords share a KeyName, so the keyword list must
                // have unique names.
                keyDic.Add(dto.KeyName, dto);
            }

            // Single quotes in the id are doubled before it goes into the SQL text: an id a'b
            // gives TemplateId='a''b'.
            string whereTemplate = "TemplateId='" + (templateId ?? string.Empty).Replace("'", "''") + "'";
            string whereReport = _IReportInterface.CreateKeyQueryContainEmpty(keyDic);

            //获得报表列表
            List<ReportBasicDTO> reportList = _IReportInterface.GetReportBasicByWhere(whereTemplate, whereReport, CurrentSubSys);

            //去掉本身已保存报表
            //如果只是一张报表且为修改的报表,则还是可以保存的
            if (reportList == null || (reportList.Count == 1 && String.Compare(reportList[0].ReportID, reportId, StringComparison.OrdinalIgnoreCase) == 0))
            {
                return result;
            }
            else
            {
                // An empty list would reach this line and make reportList[0] throw, so this branch
                // relies on HasSameReport and the query agreeing.
                result = string.Format("已生成编码为【{0}】的报表，是否进行覆盖？",reportList[0].ReportCode);
            }
        }

        return result;
    }

    /// <summary>
    /// 获取相同报表ID
    /// </summary>
    /// <param name="templateId"></param>
    /// <param name="sessionId"></param>
    [AjaxPro.AjaxMethod]
    public string GetSameReportId(string templateId, string sessionId)
    {
        //从SESSION中取出关键词列表
        List<ReportKeyWordsDataDTO> keyDatalist = new List<ReportKeyWordsDataDTO>();
        // Builds the same filtered keyword list as the two methods above, but does not call
        // HasSameReport first and always runs the query.
        if (TPContext.Current.Session[sessionId] != null)
        {
            keyDatalist = (List<ReportKeyWordsDataDTO>)TPContext.Current.Session[sessionId];
        }
        this.SetKeyList(keyDatalist, templateId);//设定值

        //排除年月周期
        List<ReportKeyWordsDataDTO> newlist = new List<ReportKeyWordsDataDTO>();
        foreach (ReportKeyWordsDataDTO model in keyDatalist)
        {
            if (String.Compare(model.KeyName, "KeyProof", StringComparison.OrdinalIgnoreCase) != 0)
            {
                newlist.Add(model);
            }
        }

        //根据关键字查找已经保存的报表ID
        //如果查找到报表，则获取报表ID
        //如果没查到， 则报表ID为空。
        string reportId = string.Empty;

        //获得字典
        Dictionary<string, ReportKeyWordsDataDTO> keyDic = new Dictionary<string, ReportKeyWordsDataDTO>();
        foreach (ReportKeyWordsDataDTO dto in newlist)
        {
            // Keyword names must be unique here, because Add throws on a repeated KeyName.
            keyDic.Add(dto.KeyName, dto);
        }

        ReportTemplateBasicDTO templateBasicDTO = templateService.GetTemplateBasicByID(templateId);

        //切换子系统
        this.SetSubSys(templateBasicDTO.SubSysId);
        string whereTemplate = "TemplateId='" + (templateId ?? string.Empty).Replace("'", "''") + "'";
        string whereReport = _IReportInterface.CreateKeyQueryContainEmpty(keyDic);
        //获得报表列表
        List<ReportBasicDTO> reportList = _IReportInterface.GetReportBasicByWhere(whereTemplate, whereReport, CurrentSubSys);
        // The query result must not be null here. When several reports match, the first one
        // returned wins.
        if (reportList.Count > 0)
        {
            reportId = reportList[0].ReportID;
        }
        
        return reportId;
    }


    /// <summary>
    /// 根据报表Id获取报表模板ID
    /// </summary>
    /// <param name="reportId"></param>
    [AjaxPro.AjaxMethod]
    public string GetTemplateIdByReportId(string reportId)
    {
        // A report that is not found gives an empty string, which later session keys built from
        // this id rely on.
        ReportBasicDTO reportBasicDTO = _IReportInterface.GetReportBasicByID(reportId);
        if (reportBasicDTO != null)
        {
            return reportBasicDTO.TemplateId;
        }
        return string.Empty;
    }


    #region 保存部件

    /// <summary>
    /// 更新模板公式
    /// </summary>
    /// <param name="templateId">参数TemplateID</param>
    /// <param name="formulas">公式字符串</param>        
    /// <param name="cols">列数</param>
    /// <param name="rows">行数</param>
    /// <param name="curSheet">当前sheet</param>
    [AjaxPro.AjaxMethod]
    public bool UpdateTemplateFormula(string templateId, string formulas, int cols, int rows, int curSheet, string updateId)
    {
        // Delegates to a new FormReportCommon instance. The page keeps no state for this call.
        return new FormReportCommon().UpdateTemplateFormula(templateId, formulas, cols, rows, curSheet, updateId);
    }

    /// <summary>
    /// 更新模板模型(打印参数)
    /// </summary>
    /// <param name="templateId">参数TemplateID</param>
    /// <param name="models">模型字符串</param>        
    /// <param name="cols">列数</param>
    /// <param name="rows">行数</param>
    /// <param name="curSheet">当前sheet</param>
    [AjaxPro.AjaxMethod]
    public bool UpdateTemplateModel(string templateId, string models, int cols, int rows, int curSheet, string updateId)
    {
        // Same delegation as UpdateTemplateFormula, for the template model (print settings) text.
        return new FormReportCommon().UpdateTemplateModel(templateId, models, cols, rows, curSheet, updateId);
    }

    /// <summary>
    /// 更新报表数据(新增用到)
    /// </summary>
    /// <param name="reportId"></param>
    /// <param name="dataSource"></param>
    /// <param name="cols"></param>
    /// <param name="rows"></param>
    /// <param name="curSheet"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod]
    public bool UpdateReportData(string reportId, object dataSource, int cols, int rows, int curSheet, string sheetName, string updateId)
    {
        //保存ReportBasic
        ReportBasicDTO reportBasic = TPContext.Current.Session["_saveTUFOData_d_ReportBasicDTO"] as ReportBasicDTO;
        // All four session objects must be present. If any is missing the method returns false at
        // once and leaves the session keys in place.
        ReportFormatDTO reportFormat = TPContext.Current.Session["_saveTUFOData_d_ReportFormatDTO"] as ReportFormatDTO;
        List<ReportDataDTO> reportData = TPContext.Current.Session["_saveTUFOData_d_dataList"] as List<ReportDataDTO>;
        List<ReportKeyWordsDataDTO> reportKeyWordsData = TPContext.Current.Session["_saveTUFOData_d_keyWordsDataList"] as List<ReportKeyWordsDataDTO>;
        if (reportBasic == null || reportFormat == null || reportData == null || reportKeyWordsData == null)
        {
            return false;
        }

        IReportInterface iReportInterface = ServiceFactory.getService() as IReportInterface;
        bool isSuc = false;
        ReportBasicDTO getReportBasic = null;
        // The ReportID held in session decides the path: no stored record with that id means
        // create, an existing one means update.
        if (reportBasic != null && !string.IsNullOrEmpty(reportBasic.ReportID))
        {
            getReportBasic = iReportInterface.GetReportBasicByID(reportBasic.ReportID);

        }
        if (getReportBasic == null || string.IsNullOrEmpty(getReportBasic.ReportID))
        {
            // ReportFlag is taken from the session DTO itself. The separate
            // _saveTUFOData_d_ReportFlag session key is only removed below.
            isSuc = iReportInterface.CreateReport(reportBasic, reportFormat, reportData, reportKeyWordsData, reportBasic.ReportFlag);
        }
        else //报表基本信息已经存在
        {
            isSuc = iReportInterface.UpdateReport(reportBasic, reportFormat, reportData, reportKeyWordsData);
        }

        if (isSuc)
        {
            // Grid data for the given sheet is written only when the basic report save succeeded.
            isSuc= new FormReportCommon().UpdateReportData(reportId, dataSource, cols, rows, curSheet, sheetName, updateId);
        }
        
        //更新详细查询公式值表
        string currentTemplateId = GetTemplateIdByReportId(reportId);
        Dictionary<string, string> detailFormulaList = new Dictionary<string, string>();
        Dictionary<string, string> getdataFormulaList = new Dictionary<string, string>(); //为COMBOAREF做的特殊处理,后台通过公式计算出结果,再写进去.用于后续表内公式计算

        // The formula-value XML is written only if at least one of the two value dictionaries is
        // in session. A missing one is treated as empty.
        if ((TPContext.Current.Session[currentTemplateId + "_DetailFormulaValueList"] != null) || (TPContext.Current.Session[currentTemplateId + "_DetailGetdata_Get_FormulaValueList"] != null))
        {
            if (TPContext.Current.Session[currentTemplateId + "_DetailFormulaValueList"] != null)
            {
                detailFormulaList = (Dictionary<string, string>)TPContext.Current.Session[currentTemplateId + "_DetailFormulaValueList"];
            }

            if (TPContext.Current.Session[currentTemplateId + "_DetailGetdata_Get_FormulaValueList"] != null)
            {
                getdataFormulaList = (Dictionary<string, string>)TPContext.Current.Session[currentTemplateId + "_DetailGetdata_Get_FormulaValueList"];
            }


            StringBuilder sb = new StringBuilder();
            // Builds XML such as <ReportModel><Sheet Index="0" ><FormulaValue Formula="..."
            // >3.14</FormulaValue></Sheet></ReportModel>, with one FormulaValue per dictionary
            // entry.
            sb.Append("<ReportModel>").Append("\r\n");
            sb.Append("<Sheet Index=\"" + curSheet + "\" >\r\n");

            //保存详细查询值
            double DetailformulaValue = 0; //工作表中显示的值

            //获取公式及值
            foreach (KeyValuePair<string, string> kvp in detailFormulaList)
            {
                DetailformulaValue = 0;
                // The formula text is HTML-encoded so quotes and angle brackets stay valid inside
                // the attribute.
                sb.Append("<FormulaValue Formula=\"" + HttpUtility.HtmlEncode(kvp.Key) + "\" >");
                if (kvp.Value != string.Empty)
                {
                    // A value of "3.14159" becomes 3.14 and is written as "3.14". An empty value
                    // is written as "0.00". Non-numeric text makes double.Parse throw.
                    DetailformulaValue = Math.Round(double.Parse(kvp.Value), 2); //保留两位小数               
                }
                sb.Append(DetailformulaValue.ToString("0.00"));
                sb.Append("</FormulaValue>").Append("\r\n");
            }

            //get公式的值
            foreach (KeyValuePair<string, string> kvp in getdataFormulaList)
            {
                DetailformulaValue = 0;
                sb.Append("<FormulaValue Formula=\"" + HttpUtility.HtmlEncode(kvp.Key) + "\" >");
                if (kvp.Value != string.Empty)
                {
                    DetailformulaValue = Math.Round(double.Parse(kvp.Value), 2); //保留两位小数               
                }
                sb.Append(DetailformulaValue.ToString("0.00"));
                sb.Append("</FormulaValue>").Append("\r\n");
            }

            sb.Append("</Sheet>");
            sb.Append("</ReportModel>");

            string formulaValueList = sb.ToString();

            //超过2级子表查询的新公式表处理方式
            IReportFormulaValue iReportFormulaValue = ServiceFactory.getService() as IReportFormulaValue;
            // UpdateReportFormulaValue runs before the && test, so it is called even when the
            // earlier saves failed. The result is true only if every step succeeded.
            isSuc = iReportFormulaValue.UpdateReportFormulaValue(reportId, currentTemplateId, formulaValueList, curSheet) && isSuc;
        }
        //去掉session
        TPContext.Current.Session.Remove("_saveTUFOData_d_ReportBasicDTO");
        TPContext.Current.Session.Remove("_saveTUFOData_d_ReportFormatDTO");
        TPContext.Current.Session.Remove("_saveTUFOData_d_dataList");
        TPContext.Current.Session.Remove("_saveTUFOData_d_keyWordsDataList");
        TPContext.Current.Session.Remove("_saveTUFOData_d_ReportFlag");
        return isSuc;
    }

    #endregion

    #region 整表条件保存链接

    /// <summary>
    /// 同时更新模板公式和模型
    /// </summary>
    /// <param name="templateId">模板ID</param>
    /// <param name="result">公式和模型</param>        
    /// <param name="Cols">列数</param>
    /// <param name="Rows">行数</param>
    /// <param name="CurSheet">当前sheet</param>
    [AjaxPro.AjaxMethod]
    public bool UpdateAll(string templateId, object result, int Cols, int Rows, int CurSheet, string theUpdateId)
    {
        // The template-side counterpart of UpdateReportData: four objects staged in session, all
        // required, otherwise false with the session left untouched.
        ReportTemplateBasicDTO templateBasic = TPContext.Current.Session["_saveTUFOData_basicDTO"] as ReportTemplateBasicDTO;
        ReportTemplateFormatDTO templateFormat = TPContext.Current.Session["_saveTUFOData_ReportTemplateFormatDTO"] as ReportTemplateFormatDTO;
        List<ReportTemplateFormulasDTO> templateFormulas = TPContext.Current.Session["_saveTUFOData_formulaList"] as List<ReportTemplateFormulasDTO>;
        List<ReportTemplateModelDTO> templateModel = TPContext.Current.Session["_saveTUFOData_modelList"] as List<ReportTemplateModelDTO>;
        if (templateBasic == null || templateFormat == null || templateFormulas == null || templateModel == null)
        {
            return false;
        }

        ITemplateInterface itemplateinterface = ServiceFactory.getService() as ITemplateInterface;
        // The template is always updated, never created. The grid write below runs only if that
        // update succeeded.
        bool isSuc = itemplateinterface.UpdateTemplate(templateBasic, templateFormat, templateFormulas, templateModel);
        if (isSuc)
        {
            isSuc = new FormReportCommon().UpdateAll(templateId, result, Cols, Rows, CurSheet, theUpdateId);
        }
        //去掉session
        TPContext.Current.Session.Remove("_saveTUFOData_basicDTO");
        TPContext.Current.Session.Remove("_saveTUFOData_ReportTemplateFormatDTO");
        TPContext.Current.Session.Remove("_saveTUFOData_formulaList");
        TPContext.Current.Session.Remove("_saveTUFOData_modelList");

        return isSuc;
    }

    #endregion

    #region 获取账套状态(标准版/工业版)

    //获取账套状态
    private void GetAccountState()
    {
        // Stores the account type in the accountType field, which later page code reads.
        accountType = PageCommon.GetAccountType();
    }
    #endregion

    #region 注册互斥任务，用于页面跳转检查用
    protected void RegTask()
    {
        // The lowercased URL must contain "/tufo/formreport/". Otherwise IndexOf returns -1 and
        // Substring throws. The part from that segment to the end, query string included, is
        // registered.
        string url = HttpContext.Current.Request.Url.ToString().ToLower();
        int len = url.IndexOf("/tufo/formreport/");
        url = url.Substring(len);
        IMutex mutex = ServiceFactory.getService() as IMutex;

        // The function code comes from the page's mode and template, see GetMutxFunctionCode.
        string func = GetMutxFunctionCode();

        // Registers the URL and function under the taskId field. UnRegTask clears the same task
        // id.
        mutex.RegisterFunctionByTask(url, func, taskId);
    }


    /// <summary>
    /// 清理Mutext任务
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod]
    public bool UnRegTask(string taskId)
    {
        // Any failure in the mutex service is reported to the caller as false.
        try
        {
            string url = HttpContext.Current.Request.Url.ToString();
            IMutex mutex = ServiceFactory.getService() as IMutex;
            mutex.ClearMutex(taskId);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// 获取互斥的功能号
    /// </summary>
    public string GetMutxFunctionCode()
    {
        string menuCode = string.Empty;
        // In FormReport mode the template's MenuCode is used, and any other mode always gives
        // "FIR01".
        if (CurrentOperatorType == OperatorType.FormReport)
        {
            // The templateId field is preferred. When it is empty, the template is reached through
            // the report named by PageId.
            if (templateId.Length > 0)
            {
                ReportTemplateBasicDTO t = templateService.GetTemplateBasicByID(templateId);
                menuCode = t.MenuCode;
            }
            else
            {
                try
                {
                    ReportBasicDTO r = _IReportInterface.GetReportBasicByID(PageId);
                    ReportTemplateBasicDTO t = templateService.GetTemplateBasicByID(r.TemplateId);
                    menuCode = t.MenuCode;
                }
                catch (Exception )
                {
                    // A missing report or template, or any other error in the lookup, falls back
                    // to the fixed code "FIR20".
                    menuCode = "FIR20";
                }
            }
        }
        else
        {
            menuCode = "FIR01";
        }
        return menuCode;
    }

    #endregion

    #region 报表公式设计返回左视图取公式列表

    [AjaxPro.AjaxMethod]
    public string[] GetReportTemplateFormulas(string infoId)
    {
        // The result has one slot per formula record, indexed by sheet number. For records on
        // sheets 0 and 1, datas[0] and datas[1] are filled. Every Sheet must be below the record
        // count or the index throws.
        List<ReportTemplateFormulasDTO> dataList = templateService.GetTemplateFormulasByID(infoId);
        string formulaString = string.Empty;
        string[] datas = new string[dataList.Count];
        foreach (ReportTemplateFormulasDTO data in dataList)
        {
            // Records that are not in Use leave their slot null, which reaches the browser as a
            // null entry.
            if (data.UpdateFlag == ReportTemplateFormulasDTO.FormulaState.Use)
            {
                formulaString = data.FormulaText;
                datas[data.Sheet] = CreateDataItem(formulaString);
            }
        }
        return datas;
    }

    /// <summary>
    /// Gets the report-type formula block from a template's formula XML and returns its items as
    /// JSON, or an empty string if the XML cannot be parsed.
    /// </summary>
    private string CreateDataItem(string formulaString)
    {
        List<FormReportCommon.DataItem> DataItemList = new List<FormReportCommon.DataItem>();

        try
        {
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities.
            xmldoc.XmlResolver = null;

            // The whole document is lowercased before parsing, so element and attribute names are
            // matched in lower case, and the formula text returned is lowercase too.
            xmldoc.LoadXml(formulaString.ToLower());

            XmlElement xmlroot = xmldoc.DocumentElement;

            string itemFormula = string.Empty;

            //存储子系统的总结点
            foreach (XmlNode xn in xmlroot.ChildNodes[0].ChildNodes)
            {
                //查询单据的Formula-date
                if ((xn.Name.ToLower() == "formula") && (xn.Attributes["type"].Value.ToLower() == "report"))
                {
                    itemFormula = xn.InnerXml;
                    break;
                }
            }

            //对XML的连接
            itemFormula = "<Root>" + itemFormula + "</Root>";
            DataItemList = CreateItemNonCalc(itemFormula);


            // AjaxPro turns the item list into JSON text for the client.
            return AjaxPro.JavaScriptSerializer.Serialize(DataItemList);
        }
        catch (XmlException)
        {
        }
        return string.Empty;

    }
    #endregion

    #region 设计报表联查
    [AjaxPro.AjaxMethod]
    public string GetLinkUrl(string formulaText, string queryString, string templateId)
    {
        // Returns an empty string when no predefined formula with a link URL matches. Otherwise it
        // returns that URL with the keyword items and templateId appended.
        string url = string.Empty;
        IReportFormulaEngine iReportFormulaEngine = ServiceFactory.getService() as IReportFormulaEngine;
        IReportFormula iReportFormula = ServiceFactory.getService() as IReportFormula;

        List<ReportFormulaDTO> formulalist = iReportFormula.GetAllFormula();//获取预制格式公式        

        try
        {
            List<Dictionary<string, string[]>> formulaInfolist = iReportFormulaEngine.AnalyseFormula(formulaText);
            if (formulaInfolist.Count > 0)
            {
                // The first parsed formula's values are copied into a fixed array of two. More
                // than two values make CopyTo throw, and the empty catch below swallows that,
                // leaving url empty.
                string[][] paraArray = new string[2][];
                Dictionary<string, string[]> formulaDic = formulaInfolist[0];
                formulaDic.Values.CopyTo(paraArray, 0);
                for (int i = 0; i < paraArray.Length; i++)
                {
                    foreach (ReportFormulaDTO reportFormulaDTO in formulalist)
                    {
                        // The formula name is taken as the second-to-last element of each value
                        // array, using the length of the first array. The first predefined formula
                        // whose name matches and whose LinkUrl is non-empty wins.
                        if (String.Compare(reportFormulaDTO.FormulaName, paraArray[i][paraArray[0].Length - 2], StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (reportFormulaDTO.LinkUrl.Length > 0)
                            {
                                url = reportFormulaDTO.LinkUrl;
                                break;
                            }
                        }
                    }
                    if (url.Length > 0)
                    {
                        break;
                    }
                }
            }
        }
        catch
        {
        }
        //取带关键字的URL
        if (url.Length < 1)
        {
            return string.Empty;
        }
        else
        {
            logSrv.Warn("keywords to cache:" + url);

            List<ReportKeyWordsDataDTO> keylist = this.GetReportKeyWordsDataForAjax(templateId, queryString);

            string key = "KeyWords_" + templateId;
            logSrv.Warn("SetICacheService keywords:" + key + ",keywordslist:" + keylist.Count);

            ICacheService service = ServiceFactory.getService() as ICacheService;
            // The keywords are cached under KeyWords_<templateId> as volatile data. The read
            // straight after it only serves the log lines and does not change the result.
            service.Set(key, keylist.ToArray(), DataType.Volatile);

            object obj = service.Get(key, DataType.Volatile);

            if (obj == null)
            {
                logSrv.Warn("GetICacheService,立即取值,返回为null,keywords:" + key);
            }
            else
            {
                ReportKeyWordsDataDTO[] keywordsWorkWithdto = obj as ReportKeyWordsDataDTO[];
                logSrv.Warn("GetICacheService,立即取值,keywords:" + key + "keyWordsdtos.len:" + keywordsWorkWithdto.Length);
            }

            string keyStr = StructPara(keylist);

            // A query separator is chosen from where the first dot sits. For "page.aspx" (length
            // 9) the dot is at 4 = 9 - 5, so "?" is used. Any other position is assumed to mean a
            // query string already exists, and "&" is used.
            if (url.IndexOf(".") == url.Length - 5)
            {
                url = url + "?KeyItem=" + keyStr;
            }
            else
            {
                url = url + "&KeyItem=" + keyStr;
            }

            // templateId is appended without encoding, like the keyword items.
            url = url + "&templateId=" + templateId;
            return url;
        }
    }

    [AjaxPro.AjaxMethod]
    public Boolean GetLinkDetail(string formulaText, string templateId)
    {
        IReportFormulaEngine iReportFormulaEngine = ServiceFactory.getService() as IReportFormulaEngine;
        try
        {
            List<Dictionary<string, string[]>> formulaInfolist = iReportFormulaEngine.AnalyseFormula(formulaText);
            // Only compound formulas, which the engine parses into more than one entry, are stored
            // for the detail query. A single formula, or any parse error, returns false and writes
            // nothing to session.
            if (formulaInfolist.Count > 1)
            {
                TPContext.Current.Session[templateId + "_DetailFormulaList"] = formulaInfolist;
                return true;
            }
            return false;
        }
        catch
        {
            return false;
        }
    }
    #endregion

    #region 模板是否有发布权限(主要是供每张报表)
    [AjaxPro.AjaxMethod]
    public bool HasTemplateSaveRight()
    {
        //只有当有新增或编辑模板权限时才可以保存模板
        IHoldFunctionAuthService iHoldFunctionAuthService = ServiceFactory.getService() as IHoldFunctionAuthService;
        // Passes if the current user holds either the Add or the Edit right on function "FIR01".
        // Both checks call the authorization service.
        if (iHoldFunctionAuthService.IsHasAuth(CurrentUser.UserID, "FIR01", "Add")
            || iHoldFunctionAuthService.IsHasAuth(CurrentUser.UserID, "FIR01", "Edit"))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    #endregion



    /// <summary>
    /// 转换为URL参数
    /// </summary>
    /// <param name="keyList"></param>
    /// <returns></returns>
    private static string StructPara(List<ReportKeyWordsDataDTO> keyList)
    {
        string keyStr = string.Empty;
        string node = "<KeyItem name=\"$name$\" value=\"$value$\" />";
        foreach (ReportKeyWordsDataDTO key in keyList)
        {
            // Names and values are substituted as they are, with no XML or URL encoding, so a
            // quote in a value ends up in the text unchanged.
            keyStr += node.Replace("$name$", key.KeyName).Replace("$value$", key.KeyValue);
        }
        return keyStr;
    }
}
