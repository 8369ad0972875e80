using System;
using System.Collections.Generic;
using System.Security;
using System.Web;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.TUFO.FormReport.DTO;
using Ufida.T.TUFO.FormReport.UIP;

/// <summary>
/// The members of the report page (060) that its pieces use and none of them holds.
/// </summary>
public partial class FormReport_ReportPage
{
    /// <summary>
    /// 系统报表标志
    /// </summary>
    private const ReportFlagDTO TUFO_ENUM_SYSTEMFLAG_REPORTS = ReportFlagDTO.SystemReports;

    /// <summary>
    /// 当前用户
    /// </summary>
    private UserInfo ThisUser
    {
        get { return CurrentUser; }
    }

    /// <summary>
    /// 是否账套管理员
    /// </summary>
    private bool IsAccountManager()
    {
        return CurrentUser != null && CurrentUser.IsAccountAdmin;
    }

    /// <summary>
    /// 标题关键字映射: the keywords' values by name, kept in the session for the template's
    /// calculation.
    /// </summary>
    private void creTitleMapKeyValue(string templateId, List<ReportKeyWordsDataDTO> keywordsList)
    {
        Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (ReportKeyWordsDataDTO keyWord in keywordsList)
        {
            map[keyWord.KeyName] = keyWord.KeyValue;
        }
        TPContext.Current.Session[templateId + "_TitleMapKeyValue"] = map;
    }

    /// <summary>
    /// The text as it may stand in XML.
    /// </summary>
    private string TransCharXML(string value)
    {
        return SecurityElement.Escape(value ?? string.Empty);
    }

    /// <summary>
    /// 查询起止日期: the first day of the keywords' period (KeyYear, KeyMonth) and the last day of
    /// their end period (KeyMonthEnd, else the same), as yyyy-MM-dd; the login date's period
    /// where a keyword is missing, and empty texts for a period the account lacks.
    /// </summary>
    private Tuple<string, string> getQueryBeginEndDate(List<ReportKeyWordsDataDTO> keywordsList)
    {
        int year = ThisUser.LoginDate.Year;
        int month = periodService.GetPeriod(ThisUser.LoginDate);
        int endMonth = 0;
        foreach (ReportKeyWordsDataDTO keyWord in keywordsList)
        {
            int value;
            if (int.TryParse(keyWord.KeyValue, out value))
            {
                if (string.Equals(keyWord.KeyName, "KeyYear", StringComparison.OrdinalIgnoreCase)) year = value;
                if (string.Equals(keyWord.KeyName, "KeyMonth", StringComparison.OrdinalIgnoreCase)) month = value;
                if (string.Equals(keyWord.KeyName, "KeyMonthEnd", StringComparison.OrdinalIgnoreCase)) endMonth = value;
            }
        }
        Ufida.T.SM.PeriodSetting.DTO.PeriodDTO begin = new Ufida.T.SM.PeriodSetting.DTO.PeriodDTO();
        Ufida.T.SM.PeriodSetting.DTO.PeriodDTO end = new Ufida.T.SM.PeriodSetting.DTO.PeriodDTO();
        if (periodService.GetPeriodInfo(year, month, ref begin) != 0 || periodService.GetPeriodInfo(year, endMonth > 0 ? endMonth : month, ref end) != 0)
        {
            return Tuple.Create(string.Empty, string.Empty);
        }
        return Tuple.Create(begin.BeginDate.ToString("yyyy-MM-dd"), end.EndDate.ToString("yyyy-MM-dd"));
    }

    /// <summary>
    /// queryvalue(关键字): the value of the keyword the request carries.
    /// </summary>
    private void getQueryValue(string formula, Dictionary<string, string> saveItems)
    {
        int left = formula.IndexOf("(");
        int right = formula.LastIndexOf(")");
        if (left < 0 || right < left || saveItems.ContainsKey(formula))
        {
            return;
        }
        saveItems.Add(formula, HttpGetter.GetString(formula.Substring(left + 1, right - left - 1).Trim()));
    }

    /// <summary>
    /// 扩展点: hands the extension point (subsystem, page, menu) to the page's script, which adds
    /// the subsystem's own menu items when it has any.
    /// </summary>
    private void GetExtendScript(ReportSubSysDTO subSys, string pageId, Report_ClientExtendDTO.ReportExtendType extendType)
    {
        string script = "if (typeof ReportClientExtend == 'function') ReportClientExtend(\"" + subSys + "\",\""
            + HttpUtility.JavaScriptStringEncode(pageId) + "\",\"" + extendType + "\");";
        ClientScript.RegisterStartupScript(GetType(), "__extend" + extendType, script, true);
    }
}
