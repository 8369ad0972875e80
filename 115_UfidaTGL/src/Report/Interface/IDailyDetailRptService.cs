/*
 * Print contract for the daily detail report: fills print data from settings, a data table and
 * fixed page rows.
 */
using Ufida.T.EAP.Print.DTO;
using System.Data;

namespace Ufida.T.GL.Report.Interface
{
    public interface IDailyDetailRptService
    {
        /// <summary>
        /// 取得打印数据
        /// </summary>
        /// <returns></returns>
        void SetPrintData(PrintBusSettingDTO option, DataTable dt, int PageFixedRows);
    }
}
