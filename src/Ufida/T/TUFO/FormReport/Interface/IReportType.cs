using System.Collections.Generic;
using Ufida.T.TUFO.FormReport.DTO;

namespace Ufida.T.TUFO.FormReport.Interface
{
    /// <summary>
    /// 报表类别服务
    /// </summary>
    public interface IReportType
    {
        List<ReportTypeDTO> GetAllReportType();

        ReportTypeDTO GetReportTypeByID(string typeId);

        List<ReportTypeDTO> GetReportTypeByParentID(string parentId);
    }
}
