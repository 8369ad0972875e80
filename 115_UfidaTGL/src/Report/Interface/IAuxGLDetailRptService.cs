/*
 * Print contract for the auxiliary detail ledger report: fills print data from settings, a table
 * and fixed page rows, and supplies a filter table.
 */
using Ufida.T.EAP.Print.DTO;
using System.Data;

namespace Ufida.T.GL.Report.Interface
{
    public interface IAuxGLDetailRptService
    {
        /// <summary>
        /// 取得打印数据
        /// </summary>
        /// <returns></returns>
        void SetPrintData(PrintBusSettingDTO option, DataTable dt, int PageFixedRows);

        #region 打印

        DataTable GetPrintFilterSqlDic();

        #endregion
    }
}
