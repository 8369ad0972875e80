using System.Collections.Generic;
using Ufida.T.EAP.Report.DTO;

namespace Ufida.T.EAP.Report.Interface
{
    /// <summary>
    /// The reports: their columns and query solutions.
    /// </summary>
    public interface IReportService
    {
        /// <summary>
        /// The columns of the report's table (the report of the name), without its solutions.
        /// </summary>
        IList<ReportTableCol> GetOnlyReportTableColsByName(string reportName, string solutionId, bool withUserDefine);

        /// <summary>
        /// The query solution of the id.
        /// </summary>
        ReportSolution GetReportSolution(string solutionId, string reportName);
    }
}
