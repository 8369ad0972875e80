/*
 * Amount-forecast summary report contract that narrows a report's column list to the columns to
 * display.
 */
using System.Collections.Generic;
using Ufida.T.DataAccess;
using Ufida.T.EAP.ReportModel;

namespace Ufida.T.GL.Report.Interface
{ 
    public interface IAmountForecastSumRpt
    {
        IList<ReportTableColumnInfo> GetDisplayCols(IList<ReportTableColumnInfo> cols);
    }
}
