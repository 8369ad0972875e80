using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.Report.DTO
{
    /// <summary>
    /// A query solution of a report, with the columns of its table.
    /// </summary>
    [Serializable]
    public class ReportSolution
    {
        public IList<ReportTableCol> TableCols { get; set; }
    }
}
