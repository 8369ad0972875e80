/*
 * Serves the fill-in report page. Ajax methods store the keywords a user submits for a report and
 * tell whether its template has check formulas, and helper methods turn template formulas into
 * values the page substitutes sheet by sheet. Submitted keywords arrive as XML and are matched
 * against the template's keyword list. When none match, a list held in session is used instead,
 * and the result replaces the report's stored keywords. GetUIFormulaResult reads each template
 * formula document, picks the formulas of one type and hands them to GetDateData, GetKeyWordsData
 * or GetAssistData, which return formula-to-value maps grouped by sheet number. Assist formulas go
 * through GetReportData, which swaps each sub-formula for a value fetched from this or another
 * report and records every value in dicGetdata_Get_FormulaValue, which GetAssistData then saves in
 * session; the report and formula-engine services are obtained from ServiceFactory on first use
 * and kept in fields.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Ufida.T.EAP.Print.Utils;
using System.Web.UI.WebControls;

using AjaxPro;
using Ufida.T.TUFO.FormReport.Interface;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.UIP.ExceptionHandler;
using Ufida.T.SM.PeriodSetting.Interface;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.TUFO.FormReport.UIP;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;

    /// <summary>
    /// 填报报表
    /// </summary>
    public partial class FormReport_ReportPage : FormReportControlerBase, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// 发送关键字
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="keyWords"></param>
        /// <returns></returns>
        [AjaxMethod()]
        public bool SendKeyWordsData(string reportId, string keyWords, string sessionId)
        {

            // The report service is fetched once and kept in the field, so later calls here, in
            // HasCheck and in GetReportData reuse the same instance.
            if (this._IReportInterface == null)
            {
                this._IReportInterface = ServiceFactory.getService() as IReportInterface;
            }
            // The report's template id decides which keyword names are accepted, and its
            // ReportFlag is checked further down.
            ReportBasicDTO report = this._IReportInterface.GetReportBasicByID(reportId);
            // Only XML elements whose names match a template keyword survive; unknown elements are
            // dropped without error.
            List<ReportKeyWordsDataDTO> temList = this.GetReportKeyWordsDataForAjax(report.TemplateId, keyWords);
            // Every parsed keyword is tagged with this report's id and marked as a string,
            // whatever data type the template declared for it.
            for (int i = 0; i < temList.Count; i++)
            {
                temList[i].ID = reportId;
                temList[i].KeyDataType = ReportKeyWordsDataTypeDTO.String;
            }


            // Fallback: when the XML gave no matching keyword, a list stored earlier in session
            // under sessionId is used as it is; its items do not get the id and type tagging done
            // above.
            if (temList.Count == 0 && TPContext.Current.Session[sessionId] != null)
            {
                // 从session中获取关键字
                temList = (List<ReportKeyWordsDataDTO>)TPContext.Current.Session[sessionId];
            }
            // SetKeyList receives the final list, whether it was parsed from the XML or taken from
            // session.
            SetKeyList(temList, reportId);

            foreach (var item in temList)
            {
                // For accounting reports the department keyword's value is replaced by the
                // FPTool0063 resource text; the name match ignores case and only the first
                // matching item is changed.
                if (report.ReportFlag == ReportFlagDTO.Accounting && item.KeyName.ToLower() == "KeyDeptName".ToLower())
                {
                    item.KeyValue = GetResourceName("FPTool0063");
                    break;
                }
            }

            // An empty list leaves the stored keywords untouched and returns false.
            if (temList.Count > 0)
            {
                // Old keyword rows are deleted before the new set is created, so the stored set is
                // replaced rather than merged; the method returns whatever CreateReportKeyValue
                // returns.
                this.keyWordsService.DelReportKeyWords(reportId);
                return this.keyWordsService.CreateReportKeyValue(temList);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取得填报关键字数据
        /// </summary>
        /// <param name="templateId"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        private List<ReportKeyWordsDataDTO> GetReportKeyWordsDataForAjax(string templateId, string queryString)
        {
            // Template keywords define the accepted names. The expected XML is a root element
            // whose children are named after keywords, e.g. a child KeyMonth with text 5 yields an
            // entry with the template's KeyName and KeyValue "5".
            List<ReportKeyWordsDataDTO> temModelList = this.keyWordsService.GetTemplateKeyWords(templateId);
            List<ReportKeyWordsDataDTO> reportKeyValueList = new List<ReportKeyWordsDataDTO>();

            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external entities or DTDs named in the submitted XML are not
            // fetched during parsing.
            xmlDocument.XmlResolver = null;
            try
            {
                // Malformed XML throws here before any item is added, so the catch below leads to
                // an empty list being returned.
                xmlDocument.LoadXml(queryString);
                if (xmlDocument.DocumentElement != null)
                {
                    foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
                    {
                        foreach (ReportKeyWordsDataDTO templateKeyWord in temModelList)
                        {
                            // Names match ignoring case and the stored KeyName keeps the
                            // template's spelling; an element that appears twice yields two
                            // entries.
                            if (string.Compare(node.Name, templateKeyWord.KeyName, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                ReportKeyWordsDataDTO keyValue = new ReportKeyWordsDataDTO();
                                keyValue.KeyName = templateKeyWord.KeyName;
                                // Element text is URL-decoded, so "a%20b" is stored as "a b" and a
                                // plus sign also becomes a space.
                                keyValue.KeyValue = Server.UrlDecode(node.InnerText);
                                reportKeyValueList.Add(keyValue);
                            }
                        }
                    }
                }
            }
            catch (XmlException ex)
            {
                //不处理
            }

            return reportKeyValueList;
        }
        /// <summary>
        /// Builds a keyword list straight from the template's own values, one entry per template
        /// keyword, rewriting a few values by name. The switch is case-sensitive, so only the exact
        /// spellings KeyAccount, KeyAccountType and KeyProof are rewritten.
        /// </summary>
        private List<ReportKeyWordsDataDTO> GetReportKeyWordsDataForAjax2(string templateId, string queryString)
        {
            List<ReportKeyWordsDataDTO> temModelList = this.keyWordsService.GetTemplateKeyWords(templateId);
            List<ReportKeyWordsDataDTO> reportKeyValueList = new List<ReportKeyWordsDataDTO>();

            foreach (ReportKeyWordsDataDTO templateKeyWord in temModelList)
            {
                ReportKeyWordsDataDTO keyValue = new ReportKeyWordsDataDTO();

                // A null template id becomes an empty string.
                keyValue.ID = templateKeyWord.ID != null ? templateKeyWord.ID.ToString() : string.Empty;
                keyValue.KeyName = templateKeyWord.KeyName;

                switch (templateKeyWord.KeyName)
                {
                    case "KeyAccount":
                        // Both account keywords pass through sortAccountString with the same
                        // handling.
                        keyValue.KeyValue = sortAccountString(templateKeyWord.KeyValue);
                        break;
                    case "KeyAccountType":
                        keyValue.KeyValue = sortAccountString(templateKeyWord.KeyValue);
                        break;
                    case "KeyProof":
                        // KeyProof "1" becomes "Y" and "0" becomes "N"; any other value passes
                        // through unchanged.
                        if (templateKeyWord.KeyValue == "1")
                        {
                            keyValue.KeyValue = "Y";
                        }
                        else if (templateKeyWord.KeyValue == "0")
                        {
                            keyValue.KeyValue = "N";
                        }
                        else
                        {
                            keyValue.KeyValue = templateKeyWord.KeyValue;
                        }
                        break;
                    default:
                        keyValue.KeyValue = templateKeyWord.KeyValue;
                        break;
                }
                keyValue.KeyDataType = templateKeyWord.KeyDataType;
                keyValue.SortId = templateKeyWord.SortId;
                keyValue.Ts = templateKeyWord.Ts;
                reportKeyValueList.Add(keyValue);

            }


            return reportKeyValueList;
        }
        /// <summary>
        /// 取得关键字
        /// </summary>
        /// <param name="queryString"></param>
        private List<ReportKeyWordsDataDTO> GetReportKeyWordsDataDDDD(string queryString)
        {
            // keyWordsString is cleared first, so it only describes the pairs found by this call.
            // The whole query is lowercased, so names and values come out in lowercase.
            keyWordsString = string.Empty;
            List<ReportKeyWordsDataDTO> list = new List<ReportKeyWordsDataDTO>();
            queryString = queryString.ToLower();

            // A query that begins with "&infoid" carries no keyword pairs and yields an empty
            // list.
            if (!queryString.StartsWith("&infoid"))
            {
                int indexLeft = 0, indexRight = 0;
                string strKeywords = string.Empty;
                // Keyword pairs sit between "?" and the "&infoid" marker, e.g.
                // "x.aspx?keyyear=a&keymonth=b&infoid=3" gives "keyyear=a&keymonth=b".
                indexLeft = queryString.IndexOf("&infoid");
                indexRight = queryString.IndexOf("?");
                // When "&infoid" is absent, or comes before "?", nothing is parsed. When "?" is
                // absent, indexRight is -1 and the text from the start up to "&infoid" is taken.
                if (indexLeft > indexRight)
                {
                    strKeywords = queryString.Substring(indexRight + 1, indexLeft - indexRight - 1);
                    char ch;
                    int type = 0;
                    int beginIndex = 0;
                    int index = 0;
                    string strDesp = string.Empty;

                    // Each '&' closes the pair that began at beginIndex. type records that at
                    // least one '&' has been seen, and index marks where the tail starts.
                    for (int i = 0, j = strKeywords.Length; i < j; i++)
                    {
                        strDesp = String.Empty;
                        ch = strKeywords[i];
                        if (ch == '&')
                        {
                            type = 0;

                            // An '&' right after the previous one, an empty segment, adds nothing
                            // and does not move beginIndex.
                            if (i > beginIndex)
                            {
                                strDesp = strKeywords.Substring(beginIndex, i - beginIndex);
                                ReportKeyWordsDataDTO dto = this.CreateDTO(strDesp);
                                if (dto != null)
                                    list.Add(dto);
                                beginIndex = i + 1;
                                index = i + 1;
                            }
                            type = 1;
                        }
                    }
                    // The tail after the last '&' is parsed, and a single pair with no '&' is
                    // parsed whole when it holds a name before "=".
                    if (type == 1 || strKeywords.IndexOf('=') > 0)
                    {
                        // The tail runs from just after the last '&' to the end. With no '&',
                        // index is 0 and the whole string is parsed as one pair.
                        beginIndex = index;
                        int regLength = strKeywords.Length;
                        strDesp = strKeywords.Substring(beginIndex, regLength - beginIndex);

                        ReportKeyWordsDataDTO dto = this.CreateDTO(strDesp);
                        if (dto != null)
                            list.Add(dto);

                        beginIndex = regLength + 1;
                        index = regLength + 1;
                    }

                }

                // Each parsed value is then replaced by HttpGetter.GetString of its name, and
                // keyWordsString is rebuilt as name=value pairs joined by '&', in list order.
                foreach (ReportKeyWordsDataDTO dto in list)
                {

                    dto.KeyValue = HttpGetter.GetString(dto.KeyName);
                    if (keyWordsString.Length > 0)
                        keyWordsString = keyWordsString + "&" + dto.KeyName + "=" + dto.KeyValue;
                    else
                        keyWordsString = dto.KeyName + "=" + dto.KeyValue;
                }
            }
            return list;
        }
        /// <summary>
        /// 创建DTO
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        private ReportKeyWordsDataDTO CreateDTO(string query)
        {
            // Splits at the first "=": "keyyear=a=b" gives name "keyyear" and value "a=b", and
            // "keymonth=" gives an empty value.
            int regIndex = query.IndexOf("=");
            // A segment that starts with "=" has no name and yields null, which the callers skip.
            if (regIndex == 0)
                return null;
            string key = query.Substring(0, regIndex);

            string value = string.Empty;

            if (query.Length > regIndex + 1)
                value = query.Substring(regIndex + 1);

            ReportKeyWordsDataDTO dto = new ReportKeyWordsDataDTO();
            if (key.Length > 0)
            {
                dto.KeyName = key;
                dto.KeyValue = value;

                return dto;
            }
            return null;
        }
        /// <summary>
        /// 当前页面是否有检查公式
        /// </summary>
        /// <returns></returns>
        [AjaxMethod()]
        public bool HasCheck(string reportId)
        {
            // The report service is created lazily, as in SendKeyWordsData.
            if (this._IReportInterface == null)
            {
                this._IReportInterface = ServiceFactory.getService() as IReportInterface;

            }
            ReportBasicDTO dto = this._IReportInterface.GetReportBasicByID(reportId);
            // Check formulas belong to the report's template, so every report that shares a
            // template gets the same answer; true means at least one exists.
            List<ReportFormulaCheckDTO> dtoList = templateService.GetReportCheckFormula(dto.TemplateId);

            if (dtoList.Count > 0)
            {
                return true;
            }
            return false;
        }
        //获取辅助数据
        private Dictionary<string, string> GetAssistData(List<string> list, string templateId, List<ReportKeyWordsDataDTO> keywordsList)
        {
            // A repeated formula is evaluated each time, but only its first result is kept in the
            // map.
            string result = string.Empty;
            Dictionary<string, string> dicList = new Dictionary<string, string>();
            foreach (string formula in list)
            {
                result = GetReportData(formula, templateId, keywordsList);
                if (!dicList.ContainsKey(formula))
                    dicList.Add(formula, result);
            }
            // After all formulas run, the sub-formula values gathered in
            // dicGetdata_Get_FormulaValue are stored in session under the template id plus a fixed
            // suffix.
            TPContext.Current.Session[templateId + "_DetailGetdata_Get_FormulaValueList"] = dicGetdata_Get_FormulaValue;
            return dicList;
        }
        /// <summary>
        /// 得到报表数据
        /// </summary>
        /// <param name="formula"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        private string GetReportData(string formula, string templateId, List<ReportKeyWordsDataDTO> keywordsList)
        {
            // Returns the formula text with every sub-formula replaced by a number. The arithmetic
            // is not evaluated here, e.g. two get calls that fetch 10 and -3, joined by "+", come
            // back as "10+(-3)".
            string value = string.Empty;
            List<Dictionary<string, string[]>> FormulasList = new List<Dictionary<string, string[]>>();

            // Because the formula is lowercased here, the sub-formula keys are lowercased before
            // Replace below. HtmlDecode turns entities such as &lt; back into characters.
            formula = formula.ToLower();
            formula = Server.HtmlDecode(formula);

            if (this.reportFormulaEngine == null)
                this.reportFormulaEngine = ServiceFactory.getService() as IReportFormulaEngine;

            // The engine splits the formula into sub-formulas. Each map entry pairs a
            // sub-formula's text with its parts, and the function name is always read from the
            // second-to-last part.
            FormulasList = this.reportFormulaEngine.AnalyseFormula(formula);

            if (this._IReportInterface == null)
                this._IReportInterface = ServiceFactory.getService() as IReportInterface;

            string year = string.Empty;//年
            string month = string.Empty;//月
            string companyName = string.Empty;
            string reportCode = string.Empty;
            string[] arrFormulaObjAndMethod = new string[] { };
            string tempReportCode = string.Empty;
            string yearValue = string.Empty;
            string monthValue = string.Empty;

            foreach (Dictionary<string, string[]> item in FormulasList)
            {

                foreach (KeyValuePair<string, string[]> subItem in item)
                {
                    arrFormulaObjAndMethod = subItem.Value;

                    // A value already held in dicFormulaValue for this sub-formula is used without
                    // calling any service.
                    if (dicFormulaValue != null && dicFormulaValue.ContainsKey(subItem.Key))
                    {
                        value = dicFormulaValue[subItem.Key];
                    }
                    else
                    {
                        // The function name picks the branch. Names other than getdata and get
                        // give an empty value, which becomes "0" below.
                        var methodName = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 2];
                        if (methodName.ToLower() == "getdata")
                        {
                            // getdata needs at least four parts: the report code is fourth from
                            // the end and the second code third from the end. With fewer parts the
                            // value is empty, and later "0".
                            if (arrFormulaObjAndMethod.Length < 4)
                            {
                                value = string.Empty;
                            }
                            else
                            {
                                reportCode = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 4];
                                tempReportCode = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 3];
                                // Any failure of the lookup yields an empty value, so a report
                                // that cannot be read counts as 0.
                                try
                                {
                                    value = this._IReportInterface.GetReportDataByCode(reportCode, tempReportCode);
                                }
                                catch (Exception e)
                                {
                                    value = string.Empty;
                                }
                            }
                        }
                        else if (methodName.ToLower() == "get")
                        {
                            Dictionary<string, ReportKeyWordsDataDTO> dicKeyWordsList = new Dictionary<string, ReportKeyWordsDataDTO>();

                            // get needs seven or eight parts; with fewer, the value is empty and
                            // later becomes "0".
                            if (arrFormulaObjAndMethod.Length < 7)
                            {
                                value = string.Empty;
                            }
                            else
                            {
                                // Seven-part layout by index: 0 source report code, 1 template
                                // code, 2 year expression, 3 month expression, 4 company, 5
                                // function name, 6 last part.
                                if (arrFormulaObjAndMethod.Length == 7)
                                {
                                    // An empty report code means the current template's own code,
                                    // looked up by templateId.
                                    reportCode = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 7];

                                    if (reportCode.Length < 1)
                                    {
                                        ReportTemplateBasicDTO templateInfo = this.templateService.GetTemplateBasicByID(templateId);
                                        reportCode = templateInfo.Code;
                                    }

                                    // The year expression is read now but is only resolved once
                                    // the keywords have supplied a year.
                                    yearValue = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 5];

                                    foreach (ReportKeyWordsDataDTO keyWordsDTO in keywordsList)
                                    {
                                        if (keyWordsDTO.KeyName.ToLower() == "keyyear")
                                        {
                                            year = keyWordsDTO.KeyValue;
                                        }

                                        if (keyWordsDTO.KeyName.ToLower() == "keymonth")
                                        {
                                            month = keyWordsDTO.KeyValue;
                                        }

                                        if (string.Compare(keyWordsDTO.KeyName, "KeyProof", StringComparison.OrdinalIgnoreCase) != 0
                                            && string.Compare(keyWordsDTO.KeyName, "KeyMonthEnd", StringComparison.OrdinalIgnoreCase) != 0)
                                        {
                                            // The seven-part branch copies each keyword, so the
                                            // year, month and company written below stay local to
                                            // this formula.
                                            // Add throws on a duplicate KeyName and sits outside
                                            // the try, so two keywords with the same name end the
                                            // whole call. KeyProof and KeyMonthEnd are never
                                            // passed on to the cross-report query.
                                            dicKeyWordsList.Add(keyWordsDTO.KeyName, CopyKeyWord(keyWordsDTO));
                                        }
                                    }


                                    // With no KeyYear keyword, the year of the login date is used.
                                    if (year.Length < 1)
                                    {
                                        year = this.CurrentUser.LoginDate.Year.ToString();
                                    }

                                    // Each "年" in the expression becomes the resolved year, and
                                    // the engine computes the result. An empty result falls back
                                    // to the plain year below.
                                    yearValue = yearValue.Replace("年", year);
                                    yearValue = reportFormulaEngine.CalculateFormula(yearValue);

                                    monthValue = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 4];
                                    if (month.Length < 1)
                                    {
                                        // With no KeyMonth keyword, the period that contains the
                                        // login date is used as the month.
                                        int Accountmonth = this.periodService.GetPeriod(this.CurrentUser.LoginDate);
                                        month = Accountmonth.ToString();
                                    }

                                    // "月" and "季" are both replaced by the same month value, e.g.
                                    // with KeyMonth "5" the expression "月-1" becomes "5-1" before
                                    // the engine computes it.
                                    monthValue = monthValue.Replace("月", month);
                                    monthValue = monthValue.Replace("季", month);

                                    monthValue = reportFormulaEngine.CalculateFormula(monthValue);
                                    if (monthValue == string.Empty)
                                        monthValue = month;
                                    if (yearValue == string.Empty)
                                        yearValue = year;
                                    // A computed year or month of "0" writes "0" into the formula
                                    // in place of the last part and moves to the next sub-formula,
                                    // skipping the normalising and caching at the end of the loop.
                                    if (monthValue == "0" || yearValue == "0")
                                    {
                                        formula = formula.Replace(arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 1], "0");
                                        continue;
                                    }

                                    // An empty template code ends the whole method at once with
                                    // "0", and any substitutions already made in formula are not
                                    // returned.
                                    tempReportCode = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 6];
                                    if (tempReportCode.Length < 1)
                                    {
                                        value = "0";
                                        return value;
                                    }

                                    // An empty company part falls back to
                                    // FormReportCommon.GetCompanyName().
                                    companyName = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 3];
                                    if (companyName.Length < 1)
                                    {
                                        companyName = FormReportCommon.GetCompanyName();
                                    }

                                    // The computed year, month and company are written into the
                                    // copied keywords. Dictionary keys are case-sensitive, so a
                                    // keyword list without exactly KeyYear and KeyMonth makes the
                                    // indexer throw; the catch turns that into an empty value,
                                    // later "0".
                                    try
                                    {
                                        dicKeyWordsList["KeyYear"].KeyValue = yearValue;
                                        dicKeyWordsList["KeyMonth"].KeyValue = monthValue;
                                        if (dicKeyWordsList.ContainsKey("KeyDeptName"))
                                        {
                                            dicKeyWordsList["KeyDeptName"].KeyValue = companyName;
                                        }
                                        value = this._IReportInterface.GetReportDataByTemplateCode(reportCode, tempReportCode, dicKeyWordsList);
                                    }
                                    catch (Exception e)
                                    {
                                        value = string.Empty;
                                    }
                                    // Thousands separators are stripped from the fetched text
                                    // before it is normalised.
                                    value = value.Replace(",", string.Empty);
                                }
                                else if (arrFormulaObjAndMethod.Length == 8)
                                {
                                    // The eight-part layout matches the seven-part one in its
                                    // first five parts (codes, year, month, company). Index 5 is
                                    // not read, and the function name moves to index 6.
                                    reportCode = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 8];

                                    if (reportCode.Length < 1)
                                    {
                                        ReportTemplateBasicDTO templateInfo = this.templateService.GetTemplateBasicByID(templateId);
                                        reportCode = templateInfo.Code;
                                    }

                                    // Year, month and company resolution below follows the
                                    // seven-part branch step for step, with every index shifted by
                                    // one from the end.
                                    yearValue = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 6];
                                    foreach (ReportKeyWordsDataDTO keyWordsDTO in keywordsList)
                                    {
                                        if (keyWordsDTO.KeyName.ToLower() == "keyyear")
                                        {
                                            year = keyWordsDTO.KeyValue;
                                        }

                                        if (keyWordsDTO.KeyName.ToLower() == "keymonth")
                                        {
                                            month = keyWordsDTO.KeyValue;
                                        }

                                        if (string.Compare(keyWordsDTO.KeyName, "KeyProof", StringComparison.OrdinalIgnoreCase) != 0
                                            && string.Compare(keyWordsDTO.KeyName, "KeyMonthEnd", StringComparison.OrdinalIgnoreCase) != 0)
                                        {
                                            // This branch also copies each keyword, so the
                                            // KeyYear, KeyMonth and KeyDeptName writes below stay
                                            // local to this formula.
                                            dicKeyWordsList.Add(keyWordsDTO.KeyName, CopyKeyWord(keyWordsDTO));
                                        }
                                    }

                                    if (year.Length < 1)
                                        year = this.CurrentUser.LoginDate.Year.ToString();

                                    yearValue = yearValue.Replace("年", year);
                                    yearValue = reportFormulaEngine.CalculateFormula(yearValue);

                                    monthValue = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 5];
                                    if (month.Length < 1)
                                    {
                                        month = this.periodService.GetPeriod(this.CurrentUser.LoginDate).ToString();
                                    }

                                    monthValue = monthValue.Replace("月", month);
                                    monthValue = monthValue.Replace("季", month);

                                    monthValue = reportFormulaEngine.CalculateFormula(monthValue);
                                    if (monthValue == string.Empty)
                                        monthValue = month;
                                    if (yearValue == string.Empty)
                                        yearValue = year;

                                    if (monthValue == "0" || yearValue == "0")
                                    {
                                        // Like the seven-part branch, the eight-part branch
                                        // replaces the last part, the sub-formula text.
                                        formula = formula.Replace(arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 1], "0");
                                        continue;
                                    }

                                    // As in the seven-part branch, an empty template code returns
                                    // "0" for the whole formula.
                                    tempReportCode = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 7];
                                    if (tempReportCode.Length < 1)
                                    {
                                        value = "0";
                                        return value;
                                    }

                                    companyName = arrFormulaObjAndMethod[arrFormulaObjAndMethod.Length - 4];
                                    if (companyName.Length < 1)
                                    {
                                        companyName = FormReportCommon.GetCompanyName();
                                    }

                                    try
                                    {
                                        dicKeyWordsList["KeyYear"].KeyValue = yearValue;
                                        dicKeyWordsList["KeyMonth"].KeyValue = monthValue;
                                        if (dicKeyWordsList.ContainsKey("KeyDeptName"))
                                        {
                                            dicKeyWordsList["KeyDeptName"].KeyValue = companyName;
                                        }
                                        ServiceFactory.getService();
                                        value = this._IReportInterface.GetReportDataByTemplateCode(reportCode, tempReportCode, dicKeyWordsList);
                                    }
                                    catch (Exception e)
                                    {
                                        value = string.Empty;
                                    }
                                    value = value.Replace(",", string.Empty);
                                }
                            }
                        }
                        else
                        {
                            value = string.Empty;
                        }
                    }

                    // Normalising: commas are removed, an empty value becomes "0", a trailing "%"
                    // divides by 100 (e.g. "12.5%" becomes "0.125"), and text that still does not
                    // parse as a double becomes "0".
                    value = value.Replace(",", string.Empty);
                    if (value.Length < 1)
                    {
                        value = "0";
                    }
                    double numberValue = 0;
                    // A percent sign anywhere but at the end is left in place; the value then
                    // fails to parse and becomes "0".
                    if (value.EndsWith("%"))
                    {
                        value = value.Replace("%", string.Empty);
                        if (double.TryParse(value, out numberValue))
                        {
                            value = (numberValue / 100).ToString();
                        }
                        else
                        {
                            value = "0";
                        }
                    }
                    if (!double.TryParse(value, out numberValue))
                        value = "0";
                    // Negative values are wrapped in parentheses, so that "a-b" with b = -3
                    // becomes "a-(-3)" rather than "a--3".
                    if (value.StartsWith("-"))
                    {
                        // The key is lowercased to match the lowercased formula, and Replace
                        // changes every occurrence of that sub-formula text.
                        formula = formula.Replace(subItem.Key.ToLower(), String.Format("({0})", value));
                    }
                    else
                    {
                        formula = formula.Replace(subItem.Key.ToLower(), value);
                    }
                    // The first value computed for a sub-formula is kept; GetAssistData later
                    // stores this collection in session.
                    if (!dicGetdata_Get_FormulaValue.ContainsKey(subItem.Key))
                    {
                        dicGetdata_Get_FormulaValue.Add(subItem.Key, value);
                    }
                }
            }
            try
            {
                // A leading "+", "*" or "/" is dropped, e.g. "+5" becomes "5"; a leading "-" is
                // kept as a sign.
                if (formula.StartsWith("+") || formula.StartsWith("*") || formula.StartsWith("/"))
                {
                    formula = formula.Substring(1, formula.Length - 1);
                }
                // Either way the substituted text is returned; only when it holds an operator are
                // any remaining commas removed.
                if (formula.IndexOf("+") >= 0 || formula.IndexOf("-") >= 0 || formula.IndexOf("*") >= 0 || formula.IndexOf("/") >= 0)
                {
                    formula = formula.Replace(",", string.Empty);
                    value = formula;
                }
                else
                {
                    value = formula;
                }
            }
            catch (Exception e)
            {
                value = string.Empty;
            }

            return value;
        }

        /// <summary>
        /// 复制关键字: a copy of the keyword, so the values written to it stay local to one formula.
        /// </summary>
        private static ReportKeyWordsDataDTO CopyKeyWord(ReportKeyWordsDataDTO keyWordsDTO)
        {
            // Copies the identity, code, name, data type, key name and value; SortId and Ts are
            // not copied.
            ReportKeyWordsDataDTO data = new ReportKeyWordsDataDTO();
            data.ID = keyWordsDTO.ID;
            data.Code = keyWordsDTO.Code;
            data.Name = keyWordsDTO.Name;
            data.KeyDataType = keyWordsDTO.KeyDataType;
            data.KeyName = keyWordsDTO.KeyName;
            data.KeyValue = keyWordsDTO.KeyValue;
            return data;
        }

        /// <summary>
        /// 获得日期型取数函数的结果
        /// </summary>
        /// <param name="_FormulaTypeFlag"></param>
        /// <param name="orientFormula"></param>
        /// <returns></returns>
        private string GetFormulaResult(FormulaTypeFlag _FormulaTypeFlag, string orientFormula)
        {
            string formulaResult = string.Empty;
            string functionName = string.Empty;
            string replaceText = string.Empty;
            // Indexed by the numeric value of DayOfWeek, so Sunday, value 0, comes first.
            string[] weekdayNames = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            if (_FormulaTypeFlag == FormulaTypeFlag.DateFunc)
            {
                // The function name is the text before the first "(", e.g. "tmonth()" gives
                // "tmonth".
                int functionLeftIndex = orientFormula.IndexOf("(");
                functionName = orientFormula.Substring(0, functionLeftIndex);
                // Names are matched ignoring case. An unknown name leaves the result empty, and
                // GetDateData stores that empty string.
                switch (functionName.ToLower())
                {
                    case "tyear":
                        // Results carry the "{ufo}$T" prefix, e.g. login month 5 gives "{ufo}$T5";
                        // tweek alone yields the bare weekday name.
                        formulaResult = "{ufo}$T" + this.CurrentUser.LoginDate.Year.ToString();
                        break;
                    case "tmonth":
                        formulaResult = "{ufo}$T" + this.CurrentUser.LoginDate.Month.ToString();
                        break;
                    case "tday":
                        formulaResult = "{ufo}$T" + this.CurrentUser.LoginDate.Day.ToString();
                        break;
                    case "tdate":
                        formulaResult = "{ufo}$T" + this.CurrentUser.LoginDate.ToShortDateString();
                        break;
                    case "tweek":
                        formulaResult = weekdayNames[Convert.ToInt32(this.CurrentUser.LoginDate.DayOfWeek.ToString("d"))].ToString();
                        break;
                }
            }
            // The result replaces the call, written as name() or with an empty quoted argument,
            // inside the original text. Then all quotes and plus signs are removed, so a literal a
            // joined by + to tyear() ends as a followed by the prefixed year.
            if (formulaResult.Length > 0)
            {
                replaceText = orientFormula.Replace(functionName + "()", formulaResult);
                replaceText = replaceText.Replace(functionName + "(\"\")", formulaResult);
                formulaResult = replaceText.Replace("\"", String.Empty);
                formulaResult = formulaResult.Replace("+", String.Empty);
            }
            return formulaResult;
        }

        /// <summary>
        /// 得到日期数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetDateData(List<string> list)
        {
            // Maps each distinct date formula to its result; a repeated formula is computed only
            // once.
            Dictionary<string, string> saveItems = new Dictionary<string, string>();

            foreach (string formula in list)
            {
                if (!saveItems.ContainsKey(formula))
                    saveItems.Add(formula, GetFormulaResult(FormulaTypeFlag.DateFunc, formula));
            }
            return saveItems;
        }

        /// <summary>
        /// 返回需要公式计算项的字典
        /// </summary>
        /// <param name="formulasDTOList"></param>
        /// <param name="typeFlag"></param>
        /// <returns></returns>
        public Dictionary<int, Dictionary<string, string>> GetUIFormulaResult(List<ReportTemplateFormulasDTO> formulasDTOList, FormulaTypeFlag typeFlag, List<ReportKeyWordsDataDTO> keywordsList)
        {
            // Returns, per sheet number, a map from formula text to computed value for the
            // formulas of the given type. typeFlag picks which of GetDateData, GetKeyWordsData or
            // GetAssistData does the computing; other flags yield empty maps.
            List<string> list = new List<string>();
            string formulaXml = string.Empty;
            string formula = string.Empty;
            Dictionary<string, string> saveItems = new Dictionary<string, string>();
            Dictionary<int, Dictionary<string, string>> sheetAndFormList = new Dictionary<int, Dictionary<string, string>>();

            foreach (ReportTemplateFormulasDTO dto in formulasDTOList)
            {
                // The whole formula document is lowercased, so element and attribute names are
                // matched in lowercase and formula text reaches the helpers in lowercase.
                formulaXml = dto.FormulaText.ToLower();

                // A parse error skips the rest of this DTO's formula document but not the DTOs
                // after it.
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(formulaXml);

                    XmlElement root = doc.DocumentElement;
                    // Only the root's first child is read, and only when it is named sheet. Its
                    // children are groups whose type attribute must equal the flag's name, e.g.
                    // FormulaTypeFlag.KeyFunc matches type "keyfunc".
                    if (root.ChildNodes.Count > 0 && root.ChildNodes[0].Name.ToLower() == "sheet")
                    {
                        foreach (XmlNode node in root.ChildNodes[0])
                        {
                            if (node.Attributes["type"] != null && node.Attributes["type"].Value.ToLower().Trim() == typeFlag.ToString().ToLower())
                            {
                                foreach (XmlNode formulaNode in node.ChildNodes)
                                {
                                    if (formulaNode.Attributes["formulatext"] != null && formulaNode.Attributes["formulatext"].ToString().Length > 0)
                                    {
                                        // Each formula node with a formulatext attribute
                                        // contributes its text after FilterFormula.
                                        formula = formulaNode.Attributes["formulatext"].Value;
                                        formula = this.FilterFormula(formula, typeFlag);
                                        list.Add(formula);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    //解析公式失败，忽略
                }
                if (list.Count > 0)
                {
                    saveItems = new Dictionary<string, string>();
                    if (typeFlag == FormulaTypeFlag.DateFunc)
                    {
                        saveItems = this.GetDateData(list);
                    }
                    if (typeFlag == FormulaTypeFlag.KeyFunc)
                    {
                        saveItems = this.GetKeyWordsData(list, dto.TemplateID, keywordsList);
                    }
                    if (typeFlag == FormulaTypeFlag.AssistFunc)
                    {
                        saveItems = this.GetAssistData(list, dto.TemplateID, keywordsList);
                    }
                    // Only the first map for a sheet number is kept; later DTOs with the same
                    // Sheet are ignored.
                    if (!sheetAndFormList.ContainsKey(dto.Sheet))
                    {
                        sheetAndFormList.Add(dto.Sheet, saveItems);
                    }
                }
            }
            return sheetAndFormList;
        }

        /// <summary>
        /// 过滤公式
        /// </summary>
        /// <param name="formula"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private string FilterFormula(string formula, FormulaTypeFlag flag)
        {
            // Quotes are stripped for LocalData, OtherData, DateFunc and KeyFunc formulas. Any
            // other flag, such as AssistFunc, returns the text unchanged, so assist formulas keep
            // their quotes.
            string retStr = formula;
            switch (flag)
            {
                case FormulaTypeFlag.LocalData:
                    retStr = formula.Replace("\"", string.Empty);
                    break;

                case FormulaTypeFlag.OtherData:
                    retStr = formula.Replace("\"", string.Empty);
                    break;

                case FormulaTypeFlag.DateFunc:
                    retStr = formula.Replace("\"", string.Empty);
                    break;

                case FormulaTypeFlag.KeyFunc:
                    retStr = formula.Replace("\"", string.Empty);
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// Builds values for the built-in key functions from account, user and period data and adds
        /// queryvalue results through getQueryValue. Submitted keywords then override them, and
        /// queryaday() is derived from the resulting year and month.
        /// </summary>
        private Dictionary<string, string> GetKeyWordsData(List<string> list, string pageId, List<ReportKeyWordsDataDTO> keywordsList)
        {
            Dictionary<string, string> saveItems = new Dictionary<string, string>();
            string strValue = string.Empty;
            // The company name comes from the first row of the account table and stays empty when
            // there are no rows.
            UFTable dt = this._IAccount.GetModifyAccount();
            if (dt.DataTable != null && dt.DataTable.Rows.Count > 0)
            {
                strValue = dt.DataTable.Rows[0]["CompanyName"].ToString();
                dt.Clear();
            }
            // Keys are the lowercase call texts, such as "querycom()", which match formulas
            // lowercased by GetUIFormulaResult.
            saveItems.Add("querycom()", strValue);
            saveItems.Add("querycomcode()", this.ThisUser.Account);
            // When no period contains the login date, queryayear() and queryamonth() are not added
            // here.
            PeriodDTO periodInfo = this.periodService.GetPeriodInfo(this.ThisUser.LoginDate);
            if (periodInfo != null)
            {
                saveItems.Add("queryayear()", periodInfo.CurrentYear.ToString());
                saveItems.Add("queryamonth()", periodInfo.CurrentPeriod.ToString());
            }
            saveItems.Add("getcurday()", this.ThisUser.LoginDate.Day.ToString());
            saveItems.Add("queryposting()", GetResourceName("FP0024"));

            saveItems.Add("loginuser()", this.ThisUser.PersonName);
            // The begin and end dates are derived from the keyword list by getQueryBeginEndDate.
            Tuple<string, string> beginEndDate = this.getQueryBeginEndDate(keywordsList);
            saveItems.Add("begindate()", beginEndDate.Item1);
            saveItems.Add("enddate()", beginEndDate.Item2);
            foreach (string formula in list)
            {
                // Only formulas that contain queryvalue are passed on, and getQueryValue writes
                // its results into the same map.
                if (formula.IndexOf("queryvalue") > -1)
                {
                    this.getQueryValue(formula, saveItems);
                }
            }


            string key = string.Empty;
            //用关键字中的值替换
            Dictionary<string, string> dtTemp = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kvp in saveItems)
            {

                // Each entry is copied, and where GetKeyFormulaValue finds a keyword value for
                // that function it replaces the computed one, e.g. KeyMonth "7" overrides
                // queryamonth().
                key = GetKeyFormulaValue(kvp.Key, keywordsList);
                if (!dtTemp.ContainsKey(kvp.Key))
                {
                    dtTemp.Add(kvp.Key, kvp.Value);
                }
                if (key.Length > 0)
                {
                    dtTemp[kvp.Key] = key;
                }

            }
            //以下判断获取本月最后一天的值。
            int months = 0;
            try
            {
                // When periodInfo was null, queryamonth() was never added, so this indexer throws
                // and the catch gives queryaday() an empty value. A month that is not an integer
                // leaves queryaday() out.
                if (int.TryParse(dtTemp["queryamonth()"], out months))
                {
                    if (periodInfo != null
                        && dtTemp.ContainsKey("queryamonth()")
                        && dtTemp.ContainsKey("queryayear()"))
                    {
                        // The year and month, possibly overridden, look up that period again, and
                        // a status of 0 takes the day of its end date as queryaday(), e.g. a
                        // period ending on the 30th gives "30". A year that is not an integer
                        // throws into the catch.
                        int status = this.periodService.GetPeriodInfo(int.Parse((dtTemp["queryayear()"])), int.Parse(dtTemp["queryamonth()"]), ref periodInfo);
                        if (status == 0)
                        {
                            dtTemp["queryaday()"] = periodInfo.EndDate.Day.ToString();
                        }
                    }
                }
            }
            catch
            {
                if (!dtTemp.ContainsKey("queryaday()"))
                {
                    dtTemp.Add("queryaday()", "");
                }
            }
            return dtTemp;

        }
        /// <summary>
        /// Maps a function call to the keyword that overrides it: querycom to KeyDeptName,
        /// queryamonth to KeyMonth, queryayear to KeyYear and queryposting to KeyProof. Other
        /// functions, or a keyword that is not present, give an empty string, so the computed value
        /// stays.
        /// </summary>
        private string GetKeyFormulaValue(string formula, List<ReportKeyWordsDataDTO> keywordsList)
        {

            string result = string.Empty;

            int indexEnd = 0;


            // The function name is the text before "(". Keyword names are compared ignoring case,
            // and the first match wins.
            indexEnd = formula.IndexOf("(");
            formula = formula.Substring(0, indexEnd);
            if (formula == "querycom")
            {
                foreach (ReportKeyWordsDataDTO keyWordsDTO in keywordsList)
                {
                    if (keyWordsDTO.KeyName.ToLower() == "keydeptname")
                    {
                        result = keyWordsDTO.KeyValue;
                        break;
                    }
                }
            }

            if (formula == "queryamonth")
            {
                foreach (ReportKeyWordsDataDTO keyWordsDTO in keywordsList)
                {
                    if (keyWordsDTO.KeyName.ToLower() == "keymonth")
                    {
                        result = keyWordsDTO.KeyValue;
                        break;
                    }
                }

            }

            if (formula == "queryposting")
            {
                foreach (ReportKeyWordsDataDTO keyWordsDTO in keywordsList)
                {
                    if (keyWordsDTO.KeyName.ToLower() == "keyproof")
                    {
                        // KeyProof "n" and "y", in either case, map to the FP0024 and FP0023
                        // resource texts, and FP0024 is also the default GetKeyWordsData uses; any
                        // other value passes through as it is.
                        if (keyWordsDTO.KeyValue.ToLower() == "n")
                        {
                            result = GetResourceName("FP0024");
                            break;
                        }
                        else if (keyWordsDTO.KeyValue.ToLower() == "y")
                        {
                            result = GetResourceName("FP0023");
                            break;
                        }
                        else
                        {
                            result = keyWordsDTO.KeyValue;
                            break;
                        }

                    }
                }

            }

            if (formula == "queryayear")
            {
                foreach (ReportKeyWordsDataDTO keyWordsDTO in keywordsList)
                {
                    if (keyWordsDTO.KeyName.ToLower() == "keyyear")
                    {
                        result = keyWordsDTO.KeyValue;
                        break;
                    }
                }

            }
            return result;

        }

    }
