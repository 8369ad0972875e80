/*
 * Serves AJAX calls from a report page that hosts a spreadsheet-style cell control. It emits
 * script blocks that wire the control's events to client handlers, creates and checks reports
 * through the report service, and computes sheet values. In a calculation, a CalcReport overload
 * or CalcReportByFormulas gets one sheet's formula XML and has the formula engine evaluate it with
 * the query keywords. ReplaceFormulaValue then substitutes UI, fixed and imported formula results,
 * and the typed formula nodes of the first sheet element are returned as report JSON.
 * DigAssistFormula, ReplaceFormulaValue and CalcAssistFormula share the assistFormulaString field
 * in that order, and CalcAssistFormula stores it in session under "Assist"+sessionId for a later
 * CreateJson call.
 */
using AjaxPro;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using Ufida.T.EAP.Cache.Interface;
using Ufida.T.EAP.DataStruct;
using Ufida.T.SM.DTO;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.UIP;
using System.Text;

using System.Xml;
using System.Security;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;

public partial class FormReport_ReportPage : FormReportControlerBase, IRequiresSessionState
{
    #region 事件

    /// <summary>
    /// Builds eight script blocks that use the for/event attribute syntax, each bound to the
    /// element named by PageCommon.GetCellName(), and appends them to eventRegString. The first
    /// four forward to functions prefixed with the cell name and the last four to fixed Report_
    /// handlers, so the client script must define both sets. Because it appends rather than
    /// assigns, each extra call adds the handlers again.
    /// </summary>
    private void CreateEvent()
    {
        StringBuilder eventString = new StringBuilder();
        eventString.Append("<script language=\"javascript\" for=\"" + PageCommon.GetCellName() + "\" event=\"MouseLClick(col,row,updn)\">\r\n");
        eventString.Append(PageCommon.GetCellName() + "_MouseLClick(col, row, updn)\r\n");
        eventString.Append("</script>\r\n");

        eventString.Append("<script language=\"javascript\" for=\"" + PageCommon.GetCellName() + "\" event=\"MenuStart(col, row,section)\">\r\n");
        eventString.Append(PageCommon.GetCellName() + "_MenuStart(col, row,section)\r\n");
        eventString.Append("</script>\r\n");

        eventString.Append("<script language=\"javascript\" for=\"" + PageCommon.GetCellName() + "\" event=\"MenuCommand(col, row,itemid)\">\r\n");
        eventString.Append(PageCommon.GetCellName() + "_MenuCommand(col, row,itemid)\r\n");
        eventString.Append("</script>\r\n");

        eventString.Append("<script language=\"javascript\" for=\"" + PageCommon.GetCellName() + "\" event=\"InputFormula(col, row, processed)\">\r\n");
        eventString.Append(PageCommon.GetCellName() + "_InputFormula(col,row,processed)\r\n");
        eventString.Append("</script>\r\n");

        eventString.Append("<script language=\"javascript\" for=\"" + PageCommon.GetCellName() + "\" event=\"ChangeCell(col,row,text)\">\r\n");
        eventString.Append("Report_ChangeCell(col, row, text);\r\n");
        eventString.Append("</script>\r\n");

        eventString.Append("<script language=\"javascript\" for=\"" + PageCommon.GetCellName() + "\" event=\"MouseDClick(col,row)\">\r\n");
        eventString.Append("Report_MouseDClick(col, row);\r\n");
        eventString.Append("</script>\r\n");

        eventString.Append("<script language=\"javascript\" for=\"" + PageCommon.GetCellName() + "\" event=\"KeyDown(KeyCode,Shift)\">\r\n");
        eventString.Append("Report_KeyDown(KeyCode,Shift);\r\n");
        eventString.Append("</script>\r\n");
        eventString.Append("<script language=\"javascript\" for=\"" + PageCommon.GetCellName() + "\" event=\"MouseRClick(col,row,updn)\">\r\n");
        eventString.Append("Report_MouseRClick(col, row, updn);\r\n");
        eventString.Append("</script>\r\n");
        eventRegString += eventString.ToString();
    }

    private void ActionEvent()
    {
    }

    #endregion

    #region AjaxMethod

    [AjaxMethod]
    public string CreateReport(string reportName, string templateId, int rows, int cols, int sheet)
    {
        // The service is resolved lazily and kept in the field for later calls on this page
        // instance; the as cast leaves it null if the factory returns some other type.
        if (null == _IReportInterface)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }

        string reportId = string.Empty;
        try
        {
            // The id is taken first because the same value is stored in the DTO, used for the
            // keyword list and returned to the client.
            reportId = _IReportInterface.GetReportId().ToString();
            ReportBasicDTO reportBasicDto = new ReportBasicDTO();
            // Only the date part is kept for both the creation and the update date.
            reportBasicDto.CreateDate = DateTime.Now.Date;
            reportBasicDto.Createor = CurrentUser.PersonName;
            reportBasicDto.Memo = string.Empty;
            reportBasicDto.ReportFlag = ReportFlagDTO.Dynamic;//默认动态报表
            reportBasicDto.ReportID = reportId;
            reportBasicDto.ReportName = reportName;
            reportBasicDto.TemplateId = templateId;
            reportBasicDto.TypeID = string.Empty;
            reportBasicDto.UpdateDate = DateTime.Now.Date;
            reportBasicDto.Updater = string.Empty;

            ReportDataDTO reportdataDto = new ReportDataDTO();
            List<ReportDataDTO> reportdataDtoList = new List<ReportDataDTO>();
            reportdataDtoList.Add(reportdataDto);

            List<ReportKeyWordsDataDTO> reportkeyWordsDtoList = new List<ReportKeyWordsDataDTO>();
            // The list and the new id go to SetKeyList before the create call, which receives the
            // same list instance.
            this.SetKeyList(reportkeyWordsDtoList, reportId);
            // The report is created with an empty format and a single empty data row.
            bool bRet = _IReportInterface.CreateReport(reportBasicDto, new ReportFormatDTO(), reportdataDtoList, reportkeyWordsDtoList, ReportFlagDTO.Dynamic);
            // Only a true result returns the id; a false result and any exception both give the
            // client an empty string.
            if (bRet)
            {
                return reportId;
            }
            return string.Empty;
        }
        catch (Exception)
        {
            return string.Empty;
        }

    }

    [AjaxMethod]
    public string CheckReport(string reportId)
    {
        // Joins the service's messages, each followed by "\r\n;", and then drops the final
        // semicolon. For example, messages A and B give "A\r\n;B\r\n;", which becomes
        // "A\r\n;B\r\n". An empty list gives "".
        StringBuilder sb = new StringBuilder();

        if (null == _IReportInterface)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }
        List<string> retList = _IReportInterface.CheckReportData(reportId);
        foreach (string strErrorMsg in retList)
        {
            sb.Append(strErrorMsg).Append("\r\n;");
        }

        string retError = string.Empty;
        retError = sb.ToString();
        if (retError.EndsWith(";"))
        {
            retError = retError.Substring(0, retError.Length - 1);
        }
        return retError;

    }

    private List<string> CheckData(List<ReportFormulaCheckDTO> dtoList, Dictionary<int ,DataTable> keyValue)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        //防止计算公式配置相同，去重复
        foreach (ReportFormulaCheckDTO dto in dtoList)
        {
            // When two entries share the same formula text, the description of the first one is
            // kept.
            if (!dic.ContainsKey(dto.Formulas))
            {
                dic.Add(dto.Formulas, dto.ErrDescript);
            }
        }
        List<string> errorMsg = new List<string>();
        string returnValue = string.Empty;
        string dataValue = string.Empty;
        

       

        foreach(KeyValuePair<int ,DataTable> dt in keyValue)
        {
            
        }
        return errorMsg;
    }

    [AjaxMethod]
    public bool ExistReport(string reportId, string currentOperate)
    {
        if (null == _IReportInterface)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }
        // currentOperate is compared case-insensitively with the enum names. A report or a
        // template counts as existing when its looked-up basic record has a non-empty name. Any
        // other operation string gives false.
        if (string.Compare(currentOperate, OperatorType.ReportData.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
        {
            ReportBasicDTO reportbasicDTO = _IReportInterface.GetReportBasicByID(reportId);
            if (reportbasicDTO.ReportName.Length > 0)
            {
                return true;
            }

            return false;
        }
        else if (string.Compare(currentOperate, OperatorType.ReportTemplate.ToString(), StringComparison.OrdinalIgnoreCase) == 0)
        {
            ReportTemplateBasicDTO templateBasicDto = templateService.GetTemplateBasicByID(reportId);
            if (templateBasicDto.Name.Length > 0)
            {
                return true;
            }

            return false;
        }
        return false;
    }

    [AjaxMethod]
    public bool HasUpdated(string thisUpdateId, string pageId, string operateType)
    {
        // A pageId that fails the GUID check gives false before any service or session is touched.
        if (!PageCommon.IsGuidValidate(pageId))
        {
            return false;
        }

        if (string.Compare(operateType, "ReportData", StringComparison.OrdinalIgnoreCase) == 0)
        {
            if (null == _IReportInterface)
            {
                _IReportInterface = ServiceFactory.getService() as IReportInterface;
            }
            ReportFormatDTO reportFormatDto = _IReportInterface.GetReportFormatByID(pageId);
            // For report data this is true when the stored format's UpdateID equals the id the
            // caller holds.
            if (reportFormatDto.UpdateID == thisUpdateId)
            {
                return true;
            }

            return false;
        }
        else if (string.Compare(operateType, "ReportTemplate", StringComparison.OrdinalIgnoreCase) == 0)
        {
            // For templates only the presence of a saved basic DTO in session is checked;
            // thisUpdateId is not compared.
            if (TPContext.Current.Session["_saveTUFOData_basicDTO"] != null)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    [AjaxMethod]
    public string GetReportId()
    {
        if (null == _IReportInterface)
        {
            _IReportInterface = ServiceFactory.getService() as IReportInterface;
        }
        // Returns a fresh id from the service without creating any report.
        return _IReportInterface.GetReportId().ToString();
    }

    /// <summary>
    /// 计算表页数据
    /// </summary>
    /// <param name="templateId"></param>
    /// <param name="keywordsList"></param>
    /// <param name="sheetIndex"></param>
    /// <param name="sessionId"></param>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <returns></returns>
    public string CalcReport(string templateId, List<ReportKeyWordsDataDTO> keywordsList, int sheetIndex, string sessionId, int rows, int cols)
    {
        // Takes the first formula record whose Sheet equals sheetIndex; if none matches, an empty
        // ReportTemplateFormulasDTO is passed to the main overload.
        ITemplateInterface templateInterface = ServiceFactory.getService() as ITemplateInterface;
        List<ReportTemplateFormulasDTO> formulasDTO = templateInterface.GetTemplateFormulasByID(templateId);
        ReportTemplateFormulasDTO keyFormulasDTO = new ReportTemplateFormulasDTO();
        foreach (ReportTemplateFormulasDTO reportTemplateFormula in formulasDTO)
        {
            if (reportTemplateFormula.Sheet == sheetIndex)
            {
                keyFormulasDTO = reportTemplateFormula;
                break;
            }
        }
        return CalcReport(templateId, keywordsList, sheetIndex, keyFormulasDTO, sessionId, rows, cols);
    }

    /// <summary>
    /// 报表的辅助格式不写在公式列表中，而是sheet下面的第一个Node，type=assist
    /// </summary>
    /// <param name="formulaDTO"></param>
    private void DigAssistFormula(ReportTemplateFormulasDTO formulaDTO)
    {
        string sheetString = string.Empty;
        if (formulaDTO.FormulaText.Length > 0)
        {
            try
            {
                // The whole text is lowercased before parsing, so the assist markup taken from it
                // is lowercase too.
                string strXml = formulaDTO.FormulaText.ToLower().Trim();
                XmlDocument doc = new XmlDocument();
                // A null XmlResolver stops the parser from fetching external DTDs or entities.
                doc.XmlResolver = null;
                doc.LoadXml(strXml);
                XmlElement root = doc.DocumentElement;
                // Only the first child of the root is searched, and only when it is a sheet
                // element with children.
                if (root.ChildNodes.Count > 0 && root.ChildNodes[0].Name.ToLower() == "sheet" && root.ChildNodes[0].ChildNodes.Count > 0)
                {
                    foreach (XmlNode xmlNodeTemp in root.ChildNodes[0].ChildNodes)
                    {
                        // The first formula node whose type is "assist" supplies the markup. If
                        // none matches, or parsing fails, assistFormulaString keeps whatever value
                        // it already had.
                        if (xmlNodeTemp.Name.ToLower() == "formula" && xmlNodeTemp.Attributes["type"].Value == "assist")
                        {
                            assistFormulaString = xmlNodeTemp.InnerXml;
                            break;
                        }
                    }
                }

            }
            catch (Exception)
            {
            	
            }
        }
    }

    /// <summary>
    /// 计算表页数据
    /// </summary>
    /// <param name="templateId"></param>
    /// <param name="keywordsList"></param>
    /// <param name="sheetIndex"></param>
    /// <param name="formulasDTO">传入此参数避免从数据库读取公式</param>
    /// <param name="sessionId"></param>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <returns></returns>
   
    public string CalcReport(string templateId, List<ReportKeyWordsDataDTO> keywordsList, int sheetIndex, ReportTemplateFormulasDTO formulasDTO, string sessionId, int rows, int cols)
    {
        // A templateId that fails the GUID check yields an empty string, and a null keyword list
        // is replaced by an empty one.
        if (!PageCommon.IsGuidValidate(templateId))
        {
            return string.Empty;
        }
        if (null == keywordsList)
        {
            keywordsList = new List<ReportKeyWordsDataDTO>();
        }
        Dictionary<int, string> sheetDic = new Dictionary<int, string>();

        //从公式引擎中获取数值，这些数值仅是表头的查询方案所返回的结果，填入报表公式
        if (null == reportFormulaEngine)
        {
            reportFormulaEngine = ServiceFactory.getService() as IReportFormulaEngine;
        }
        this.creTitleMapKeyValue(templateId, keywordsList);
        // The engine returns the sheet XML with the query results filled in and can update
        // dicFormulaValue through ref before that dictionary is stored in session.
        string strFormula = reportFormulaEngine.CalculateReport(templateId, keywordsList, sheetIndex, ref dicFormulaValue);

        //保存所有单元格结果值的字典
        TPContext.Current.Session[templateId + "_DetailFormulaValueList"] = dicFormulaValue;
        // sheetDic holds only the requested sheet, so the replacement passes and the parsing loop
        // below handle one entry.
        sheetDic.Add(sheetIndex, strFormula);
        
        //替换公式

        //1.规则公式
        List<ReportTemplateFormulasDTO> dtoList = new List<ReportTemplateFormulasDTO>();
        dtoList.Add(formulasDTO);
		// This must run before the replacement passes, because ReplaceFormulaValue also
		// substitutes results into assistFormulaString.
		DigAssistFormula(formulasDTO);
        // Each pass rewrites sheetDic in place, so later passes work on text that earlier passes
        // have already replaced.
        this.ReplaceFormulaValue(dtoList, FormulaTypeFlag.UIFormula, ref sheetDic, keywordsList);
        //2.固定公式
        this.ReplaceFormulaValue(dtoList, FormulaTypeFlag.Formula, ref sheetDic, keywordsList);
        //3.用户自己定义公式
        this.ReplaceFormulaValue(dtoList, FormulaTypeFlag.FormulaImproted, ref sheetDic, keywordsList);
         
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        string newFormulaString = string.Empty;
        string newValueString = string.Empty;
       

        foreach (KeyValuePair<int, string> sheet in sheetDic)
        {
            newValueString = sheet.Value;
            // These lines remove the quote joins left by string concatenation in computed values.
            // This overload keeps a lone &quot;, while CalcReportByFormulas also strips those.
            newValueString = newValueString.Replace("+&quot;", string.Empty);
            newValueString = newValueString.Replace("&quot;+", string.Empty);
            newValueString = newValueString.Replace("\"\"", string.Empty);
            this.DealPageInfo(ref newValueString, rows, cols);

           
            try
            {
                // Only formula children of the first sheet element that carry a type attribute
                // contribute. Their inner XML is appended, each preceded by "\r\n", so nodes with
                // inner markup A and B give "\r\nA\r\nB".
                doc.LoadXml(newValueString);
                XmlElement root = doc.DocumentElement;
                if (root.ChildNodes.Count > 0 && root.ChildNodes[0].Name.ToLower() == "sheet")
                {
                    foreach (XmlNode xmlNodeTemp in root.ChildNodes[0])
                    {
                        if (xmlNodeTemp.Name.ToLower() == "formula" && xmlNodeTemp.Attributes["type"] != null)
                        {
                            newFormulaString = newFormulaString + "\r\n" + xmlNodeTemp.InnerXml;
                        }
                    }
                }

            }
            catch (Exception)
            {
                // On a parse failure the output is emptied and the text that failed is written to
                // a file under the application's Templates folder. The file name holds a
                // millisecond timestamp and the user name. The loop then stops.
                newFormulaString = string.Empty;
                //出错写日志
                string logFileName = string.Format("tufo_{0}_{1}_ErrorResult.txt",
                      DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss_fff")
                    , TPContext.Current.User.UserName);

                TUFOUipLogs logs = new TUFOUipLogs(Request.MapPath("~") + "\\Templates", logFileName);
                logs.addContent(newValueString);
                logs.writeLogs();
                break;
            }
        }

        // For the reason noted in CreateItem, every "/0" becomes "*0", so "A1/0" turns into
        // "A1*0". The fragments are then wrapped in one root so they form a single document.
        newFormulaString = newFormulaString.Replace("/0", "*0");
        newFormulaString = "<formula>" + newFormulaString + "</formula>";

        // The keyword list is stored in session under sessionId, and the assist markup is prepared
        // before the JSON is built.
        TPContext.Current.Session[sessionId] = keywordsList;
        CalcAssistFormula(sessionId);
        return FormReportCommon.CreateReportJson(newFormulaString, false);
    }

    private List<FormReportCommon.DataItem> CreateItem(string formula)
    {
        string row = string.Empty;
        string col = string.Empty;
        string valueText = string.Empty;
        string text = string.Empty;
        string formulaText = string.Empty;
        int iResult = 0;

        List<FormReportCommon.DataItem> ls = new List<FormReportCommon.DataItem>();
        // Turns a formula document whose children are cell nodes into DataItems with row R, column
        // C, formula F and text T.
        XmlDocument doc = new XmlDocument();
        //formula中/0的内容会被错解为"注释",所以要过滤
        formula = formula.Replace("/0", "*0");
        // An empty string returns an empty list before any parsing.
        if (string.IsNullOrEmpty(formula))
        {
            return ls;
        }
        doc.XmlResolver = null;
        doc.LoadXml(formula);
        XmlElement root = doc.DocumentElement;
        if (root.ChildNodes.Count > 0)
        {
            foreach (XmlNode xmlNodeTemp in root.ChildNodes)
            {
                FormReportCommon.DataItem f = new FormReportCommon.DataItem();
                
                // row is declared outside the loop, so a node without a row attribute reuses the
                // previous node's row. Nodes whose row converts to 0 are skipped.
                if (xmlNodeTemp.Attributes["row"] != null)
                {
                    row = xmlNodeTemp.Attributes["row"].Value.ToString();
                    f.R = row;
                }
                if (Convert.ToInt32(row) != 0)
                {
                    if (xmlNodeTemp.Attributes["col"] != null)
                    {
                        col = xmlNodeTemp.Attributes["col"].Value.ToString();
                        f.C = col;
                    }
                    if (xmlNodeTemp.Attributes["formulatext"] != null)
                    {
                        formulaText = xmlNodeTemp.Attributes["formulatext"].Value.ToString();

                        // All commas are removed first, so "1,200" becomes "1200".
                        formulaText = formulaText.Replace(",", string.Empty);
                        // Text with an operator is evaluated by the engine. Whatever the engine
                        // returns, any node whose comma-free text parses as an Int32 is skipped,
                        // such as "1200" or "-5". Text such as "A1+B1" is kept as F.
                        if (formulaText.IndexOf("+") >= 0 || formulaText.IndexOf("-") >= 0 || formulaText.IndexOf("*") >= 0 || formulaText.IndexOf("/") >= 0)
                        {
                            valueText = reportFormulaEngine.CalculateFormula(formulaText);
                    
                            if (valueText != "0" && valueText != String.Empty && Int32.TryParse(formulaText, out iResult))
                            {
                                continue;
                            }
                            f.F = formulaText;
                        }
                        if (Int32.TryParse(formulaText, out iResult))
                        {
                            continue;
                        }
                        f.F = formulaText;
                    }
                    // T takes the node's inner text, which in assist markup is the cell title. A
                    // node without formulatext is still added, with F left unset.
                    f.T = xmlNodeTemp.InnerText;
                    ls.Add(f);
                }
            }
        }
        return ls;
    }

    private List<FormReportCommon.DataItem> CreateItemNonCalc(string formula)
    {
        string row = string.Empty;
        string col = string.Empty;
        string valueText = string.Empty;
        string text = string.Empty;
        string formulaText = string.Empty;

        List<FormReportCommon.DataItem> ls = new List<FormReportCommon.DataItem>();
        XmlDocument doc = new XmlDocument();
        //formula中/0的内容会被错解为"注释",所以要过滤
        formula = formula.Replace("/0", "*0");
        doc.XmlResolver = null;
        doc.LoadXml(formula);
        XmlElement root = doc.DocumentElement;
        if (root.ChildNodes.Count > 0)
        {
            foreach (XmlNode xmlNodeTemp in root.ChildNodes)
            {
                FormReportCommon.DataItem f = new FormReportCommon.DataItem();
                if (xmlNodeTemp.Attributes["row"] != null)
                {
                    row = xmlNodeTemp.Attributes["row"].Value.ToString();
                    f.R = row;
                }
                if (Convert.ToInt32(row) != 0)
                {
                    if (xmlNodeTemp.Attributes["col"] != null)
                    {
                        col = xmlNodeTemp.Attributes["col"].Value.ToString();
                        f.C = col;
                    }
                    if (xmlNodeTemp.Attributes["formulatext"] != null)
                    {
                        formulaText = xmlNodeTemp.Attributes["formulatext"].Value.ToString();
                        f.F = formulaText;
                    }
                    f.T = xmlNodeTemp.InnerText;
                    ls.Add(f);
                }
            }
        }
        return ls;
    }

    /// <summary>
    /// 生成已经计算的辅助格式公式
    /// </summary>
    /// <param name="sessionId"></param>
    private void CalcAssistFormula(string sessionId)
    {
        // Wraps the current assist markup in a root so that CreateItem can parse it as cell nodes.
        string formula = "<formula>" + assistFormulaString + "</formula>";
        // Template for each rebuilt cell. For example, R=3, C=2, F="A1+B1" and T="Total" give
        // <cell row="3"  col="2" formulatext="A1+B1" >Total</cell>.
        string formulaModel = " <cell row=\"$row$\"  col=\"$col$\" formulatext=\"$formula$\" >$title$</cell>";
        List<FormReportCommon.DataItem> ls = new List<FormReportCommon.DataItem>();
        try
        {
            // Only XmlException is caught, which leaves the list empty; other exceptions raised
            // inside CreateItem reach the caller.
            ls = CreateItem(formula);
        }
        catch (XmlException)
        {
        	 
        }
        StringBuilder builder = new StringBuilder();

        if (ls.Count > 0)
        {
            foreach (FormReportCommon.DataItem f in ls)
            {
                // SecurityElement.Escape encodes quotes, ampersands and angle brackets, so each
                // value stays valid inside an attribute or element text.
                string newText = formulaModel.Replace("$row$",SecurityElement.Escape(f.R));
                newText = newText.Replace("$col$",SecurityElement.Escape(f.C));
                newText = newText.Replace("$formula$",SecurityElement.Escape(f.F));
                newText = newText.Replace("$title$",SecurityElement.Escape(f.T));
                builder.Append(newText);
            }
            // When no items are found, the markup is not rebuilt and keeps its previous text.
            assistFormulaString = "<formula>" + builder.ToString() + "</formula>";
        }
        // The markup is HTML-encoded in every case before it goes to session, and CreateJson
        // decodes it on the way back.
        assistFormulaString = HttpUtility.HtmlEncode(assistFormulaString);
        TPContext.Current.Session["Assist"+sessionId] = assistFormulaString;
    }

    [AjaxMethod]
    public string CreateJson(string formula,string sessionId)
    {
        // An empty formula falls back to the assist markup stored for this sessionId. If nothing
        // is stored, the empty-string check below returns "".
        if (formula.Length < 1)
        {
            if (TPContext.Current.Session["Assist" + sessionId] != null)
            {
                formula = HttpUtility.HtmlDecode(TPContext.Current.Session["Assist" + sessionId].ToString());
            }
          
        
        }
        if (string.IsNullOrEmpty(formula))
        {
            return string.Empty;
        }
        List<FormReportCommon.DataItem> ls = new List<FormReportCommon.DataItem>();
        ls = CreateItem(formula);
        // The items from CreateItem are serialized to JSON for the client.
        return JavaScriptSerializer.Serialize(ls);
    }

    /// <summary>
    /// 调整sheet页信息
    /// </summary>
    /// <param name="pageData"></param>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    private void DealPageInfo(ref string pageData,int rows, int cols)
    {
    }

    /// <summary>
    /// 替换掉规则准则公式
    /// </summary>
    /// <param name="formulasDTOList"></param>
    /// <param name="typeFlag"></param>
    /// <param name="resultDict"></param>
    /// <param name="keywordsList"></param>
    private void ReplaceFormulaValue(List<ReportTemplateFormulasDTO> formulasDTOList, FormulaTypeFlag typeFlag, ref Dictionary<int, string> resultDict, List<ReportKeyWordsDataDTO> keywordsList)
    {
        // GetUIFormulaResult gives, per sheet number, a map from formula key to value. Only sheets
        // that appear in both dictionaries are changed.
        Dictionary<int, Dictionary<string, string>> formulaResult = GetUIFormulaResult(formulasDTOList, typeFlag, keywordsList);
        Dictionary<string, string> sheetValues = new Dictionary<string, string>();
        string strFormulaText = string.Empty;
        Dictionary<int, string> replacedDict = new Dictionary<int, string>();
        string encodedKey = string.Empty;
        string formulaKey = string.Empty;
        foreach (KeyValuePair<int, string> sheet in resultDict)
        {
            if (formulaResult.ContainsKey(sheet.Key))
            {
                strFormulaText = sheet.Value;
                sheetValues = formulaResult[sheet.Key];
                string[] keys = new string[sheetValues.Keys.Count];
                sheetValues.Keys.CopyTo(keys, 0);
                // The keys are sorted and applied from last to first, so a longer key that extends
                // a shorter one is replaced first. For example, "AB10" is handled before "AB1", so
                // "AB1" cannot consume the start of "AB10".
                Array.Sort<string>(keys);
                for (int index = keys.Length - 1; index >= 0; index--)
                {
                    formulaKey = keys[index];
                    encodedKey = Server.HtmlEncode(formulaKey);
                    // Each key is replaced in its raw and its HTML-encoded form. Values go into
                    // the sheet XML through TransCharXML but go into the assist markup unchanged.
                    strFormulaText = strFormulaText.Replace(formulaKey, this.TransCharXML(sheetValues[formulaKey]));
                    strFormulaText = strFormulaText.Replace(encodedKey, this.TransCharXML(sheetValues[formulaKey]));
                    assistFormulaString = assistFormulaString.Replace(formulaKey, sheetValues[formulaKey]);
                    assistFormulaString = assistFormulaString.Replace(encodedKey, sheetValues[formulaKey]);
                }
                if (!replacedDict.ContainsKey(sheet.Key))
                {
                    replacedDict.Add(sheet.Key, strFormulaText);
                }
                else
                {
                    replacedDict[sheet.Key] = strFormulaText;
                }
            }
        }

        string replacedText = string.Empty;
        // The results are written back only after the first loop ends, because assigning to
        // resultDict while enumerating it would throw InvalidOperationException.
        foreach (KeyValuePair<int, string> sheet in replacedDict)
        {
            if (resultDict.ContainsKey(sheet.Key))
            {
                replacedText = sheet.Value;
                resultDict[sheet.Key] = replacedText;
            }
        }
    }
    #endregion

    #region 获取xml格式的表样内容
    [AjaxMethod]
    public string CalcReport(string templateId, int sheetIndex, string queryString, string sessionId, int rows, int cols)
    {
        // The query string is parsed into keywords only when it is non-empty. The overload called
        // next reads the sheet's formulas from the stored template.
        List<ReportKeyWordsDataDTO> keywordsDataList = new List<ReportKeyWordsDataDTO>();

        if (queryString.Length > 0)
        {
            keywordsDataList = GetReportKeyWordsDataForAjax(templateId, queryString);
        }

        return this.CalcReport(templateId, keywordsDataList, sheetIndex, sessionId, rows, cols);
    }

    private ReportTemplateFormulasDTO getFormulas(string templateId, int rows, int cols, object result)
    {

        // Builds a formula DTO from cell data sent by the client instead of reading it from the
        // template.
        FormReportCommon formReportCommon = new FormReportCommon();

        List<FormReportCommon.DataItemNew> ls = new List<FormReportCommon.DataItemNew>();

        List<FormReportCommon.DataItemNew> ef = new List<FormReportCommon.DataItemNew>(); ;
        String jsonStr = result.ToString();
        // A string of one character or less skips deserialization and leaves the list empty.
        if (jsonStr.Length > 1)
        {
            ls = AjaxPro.JavaScriptDeserializer.DeserializeFromJson(result.ToString(), typeof(List<FormReportCommon.DataItemNew>)) as List<FormReportCommon.DataItemNew>;
        }
        foreach (FormReportCommon.DataItemNew item in ls)
        {
            // Only items whose T is "f", in either case, are used to build the formulas.
            if (item.T.ToLower() == "f")
            {
                ef.Add(item);
            }
        }
        IReportFormulaEngine reportFormulaEngine = ServiceFactory.getService() as IReportFormulaEngine;
        ReportTemplateFormulasDTO templateFormula = new ReportTemplateFormulasDTO();
        templateFormula.TemplateID = templateId;
        // cols is passed before rows, and the sheet number comes from the curSheet field rather
        // than from the caller's sheetIndex. updateId is also a page field.
        templateFormula.FormulaText = formReportCommon.StructFormulas(ef, cols, rows, curSheet);
        templateFormula.UpdateID = updateId;
        templateFormula.Sheet = curSheet;
        return templateFormula;
    }
    /// <summary>
    /// 获取单元格公式
    /// </summary>
    /// <param name="templateId"></param>
    /// <param name="sheetIndex"></param>
    /// <param name="queryString"></param>
    /// <param name="sessionId"></param>
    /// <param name="rows"></param>
    /// <param name="cols"></param>
    /// <param name="formulaData">单元格对应的格式化结果集</param>
    /// <returns></returns>
    [AjaxMethod]
    public string CalcReportByFormulas(string templateId, int sheetIndex, string queryString, string sessionId, int rows, int cols, object formulaData)
    {
        // Mirrors the template-based CalcReport but takes the formulas from formulaData and parses
        // keywords with GetReportKeyWordsDataForAjax2. The keywords are parsed before templateId
        // is validated.
        List<ReportKeyWordsDataDTO> keywordsDataList = new List<ReportKeyWordsDataDTO>();

        if (queryString.Length > 0)
        {
            keywordsDataList = GetReportKeyWordsDataForAjax2(templateId, queryString);
        }

    
            if (!PageCommon.IsGuidValidate(templateId))
            {
                return string.Empty;
            }
            if (null == keywordsDataList)
            {
                keywordsDataList = new List<ReportKeyWordsDataDTO>();
            }
            Dictionary<int, string> sheetDic = new Dictionary<int, string>();

            //从公式引擎中获取数值，这些数值仅是表头的查询方案所返回的结果，填入报表公式
            this.creTitleMapKeyValue(templateId, keywordsDataList);

            ReportTemplateFormulasDTO formulasDTO = getFormulas(templateId, rows, cols, formulaData);

            if (null == reportFormulaEngine)
            {
                reportFormulaEngine = ServiceFactory.getService() as IReportFormulaEngine;
            }

            // This engine overload takes the formula DTO directly instead of a template id and
            // sheet index.
            string strFormula = reportFormulaEngine.CalculateReport(formulasDTO, keywordsDataList, ref dicFormulaValue);
            //保存所有单元格结果值的字典
            TPContext.Current.Session[templateId + "_DetailFormulaValueList"] = dicFormulaValue;
            sheetDic.Add(sheetIndex, strFormula);

            //替换公式

            //1.规则公式
            List<ReportTemplateFormulasDTO> dtoList = new List<ReportTemplateFormulasDTO>();
            // The assist formula is extracted before the three replacement passes, for the same
            // reason as in the template-based overload.
            dtoList.Add(formulasDTO);
            DigAssistFormula(formulasDTO);
            this.ReplaceFormulaValue(dtoList, FormulaTypeFlag.UIFormula, ref sheetDic, keywordsDataList);
            //2.固定公式
            this.ReplaceFormulaValue(dtoList, FormulaTypeFlag.Formula, ref sheetDic, keywordsDataList);
            //3.用户自己定义公式
            this.ReplaceFormulaValue(dtoList, FormulaTypeFlag.FormulaImproted, ref sheetDic, keywordsDataList);

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string newFormulaString = string.Empty;
            string newValueString = string.Empty;


            foreach (KeyValuePair<int, string> sheet in sheetDic)
            {
                newValueString = sheet.Value;
                newValueString = newValueString.Replace("+&quot;", string.Empty);
                newValueString = newValueString.Replace("&quot;+", string.Empty);
                // Unlike CalcReport, every remaining &quot; is also removed here.
                newValueString = newValueString.Replace("&quot;", string.Empty);
                newValueString = newValueString.Replace("\"\"", string.Empty);
              
                this.DealPageInfo(ref newValueString, rows, cols);

                try
                {
                    doc.LoadXml(newValueString);
                    XmlElement root = doc.DocumentElement;
                    if (root.ChildNodes.Count > 0 && root.ChildNodes[0].Name.ToLower() == "sheet")
                    {
                        foreach (XmlNode xmlNodeTemp in root.ChildNodes[0])
                        {
                            if (xmlNodeTemp.Name.ToLower() == "formula" && xmlNodeTemp.Attributes["type"] != null)
                            {
                                newFormulaString = newFormulaString + "\r\n" + xmlNodeTemp.InnerXml;
                            }
                        }
                    }

                }
                catch (Exception)
                {
                    // A parse failure empties the output and stops the loop without writing a log
                    // file.
                    newFormulaString = string.Empty;
                    break;
                }
            }

            // Finishes as the template-based overload does: "/0" is masked, the fragments are
            // wrapped in one root, and the keywords and assist markup go to session before the
            // JSON is returned.
            newFormulaString = newFormulaString.Replace("/0", "*0");
            newFormulaString = "<formula>" + newFormulaString + "</formula>";

            TPContext.Current.Session[sessionId] = keywordsDataList;
            CalcAssistFormula(sessionId);
            return FormReportCommon.CreateReportJson(newFormulaString, false);
       
    }
    #endregion
}
