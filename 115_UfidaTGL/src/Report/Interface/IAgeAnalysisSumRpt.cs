/*
 * Aging-analysis summary report contract: stores and reads remembered aging-day intervals, builds
 * interval names from a day list, and picks which interval columns to show.
 */
using System.Collections.Generic;
using Ufida.T.DataAccess;
using Ufida.T.EAP.ReportModel;

namespace Ufida.T.GL.Report.Interface
{ 
    public interface IAgeAnalysisSumRpt
    {
        /// <summary>
        /// 这个流程之前更新记忆账龄天数
        /// </summary>
        /// <param name="daysList"></param>
        /// <param name="flag"></param>
        void UpdateInterval(System.Collections.ArrayList daysList, int flag);

        /// <summary>
        /// Uses the same int flag as UpdateInterval and GetDisplayCols.
        /// </summary>
        System.Collections.ArrayList GetInterval(int flag);
        System.Collections.ArrayList GetIntervalName(System.Collections.ArrayList daysList);


        /// <summary>
        /// 获取账龄分析表应该显示的本年或者累计的账龄区间列
        /// </summary>
        /// <param name="cols"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        IList<ReportTableColumnInfo> GetDisplayCols(IList<ReportTableColumnInfo> cols, int flag);
    }
}
