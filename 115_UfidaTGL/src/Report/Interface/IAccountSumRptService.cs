/*
 * Account summary report contract: cover-page values from a filter, depth-one account rows and a
 * per-year account check.
 */
using System.Data;
using Ufida.T.BAP.Base;

namespace Ufida.T.GL.Report.Interface
{
    public interface IAccountSumRptService
    {
        /// <summary>
        /// 获取封面页展示的科目、辅助核算等信息
        /// </summary>
        /// <returns>封面页展示的科目编码、科目名称、辅助核算类型信息</returns>
        string[] GetDocShowedValue(string whereOql);
        /// <summary>
        /// Year is optional and defaults to 0.
        /// </summary>
        DataTable GetAccountDepthOne(DataTable dt, int Year = 0);
        bool IsMultiYearAccountcode(string accountid, int year);
    }
}
