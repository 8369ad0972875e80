using System.Collections.Generic;
using Ufida.T.TUFO.FormReport.DTO;

namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// 关键字服务
    /// </summary>
    public interface IKeyWords
    {
        List<ReportKeyWordsDTO> GetAllKeyWords();

        List<ReportKeyWordsDTO> GetAllKeyWords(ReportSubSysDTO subSys);

        /// <summary>
        /// 模板的关键字
        /// </summary>
        List<ReportKeyWordsDataDTO> GetTemplateKeyWords(object templateId);

        /// <summary>
        /// 报表的关键字值
        /// </summary>
        List<ReportKeyWordsDataDTO> GetReportKeyValue(object reportId);

        bool CreateReportKeyValue(List<ReportKeyWordsDataDTO> keyWords);

        bool DelReportKeyWords(string reportId);

        /// <summary>
        /// 报表的查询方案中是否有该关键字
        /// </summary>
        bool HasReportSearchItem(int keywordId, string keyName, ReportKeyWordsDataTypeDTO keyDataType);

        bool CreateTemplateKeyWords(List<ReportKeyWordsDataDTO> keyWords);

        bool DelTemplateKeyWords(string templateId);
    }
}
