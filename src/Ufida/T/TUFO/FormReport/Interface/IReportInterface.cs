using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.TUFO.FormReport.DTO;

namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// 报表服务
    /// </summary>
    public interface IReportInterface
    {
        ReportBasicDTO GetReportBasicByID(string reportId);

        List<ReportBasicDTO> GetReportBasicByTemplateID(string templateId);

        List<ReportBasicDTO> GetReportBasicBySubSys(ReportSubSysDTO subSys);

        /// <summary>
        /// 报表各表页的数据
        /// </summary>
        List<ReportDataDTO> GetReportDataByID(string reportId);

        ReportFormatDTO GetReportFormatByID(string reportId);

        /// <summary>
        /// 参照树的一层: rows of Name, value, TypeLevel, isType and IsEndNode.
        /// </summary>
        UFTable GetRefTreeTable(string parentId, string valueType, string operatorType);

        /// <summary>
        /// 是否已有该模板、关键字值相同的报表
        /// </summary>
        bool HasSameReport(string templateId, List<ReportKeyWordsDataDTO> keyWords);

        /// <summary>
        /// 新报表ID
        /// </summary>
        int GetReportId();

        bool CreateReport(ReportBasicDTO basic, ReportFormatDTO format, List<ReportDataDTO> data, List<ReportKeyWordsDataDTO> keyWords, ReportFlagDTO flag);

        bool UpdateReport(ReportBasicDTO basic, ReportFormatDTO format, List<ReportDataDTO> data, List<ReportKeyWordsDataDTO> keyWords);

        /// <summary>
        /// 报表审核: the messages of the check formulas the report fails.
        /// </summary>
        List<string> CheckReportData(string reportId);

        /// <summary>
        /// The reports of the templates of whereTemplate whose keywords meet whereReport.
        /// </summary>
        List<ReportBasicDTO> GetReportBasicByWhere(string whereTemplate, string whereReport, ReportSubSysDTO subSys);

        /// <summary>
        /// 关键字查询条件: the condition on the reports' keywords, by keyword name.
        /// </summary>
        string CreateKeyQuery(Dictionary<string, ReportKeyWordsDataDTO> keyWords);

        /// <summary>
        /// The same condition, where an empty keyword value asks for an empty value.
        /// </summary>
        string CreateKeyQueryContainEmpty(Dictionary<string, ReportKeyWordsDataDTO> keyWords);

        /// <summary>
        /// 取数 getdata: a value of the report of the code.
        /// </summary>
        string GetReportDataByCode(string reportCode, string templateCode);

        /// <summary>
        /// 取数 get: a value of the report of the template code with these keyword values.
        /// </summary>
        string GetReportDataByTemplateCode(string reportCode, string templateCode, Dictionary<string, ReportKeyWordsDataDTO> keyWords);
    }
}
