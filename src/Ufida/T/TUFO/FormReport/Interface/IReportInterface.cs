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

        ReportDataDTO GetReportDataByID(string reportId);

        ReportFormatDTO GetReportFormatByID(string reportId);

        /// <summary>
        /// 参照树的一层: rows of Name, value, TypeLevel, isType and IsEndNode.
        /// </summary>
        UFTable GetRefTreeTable(string parentId, string valueType, string operatorType);

        /// <summary>
        /// 是否已有该模板、关键字值相同的报表
        /// </summary>
        bool HasSameReport(string templateId, List<ReportKeyWordsDataDTO> keyWords);
    }
}
