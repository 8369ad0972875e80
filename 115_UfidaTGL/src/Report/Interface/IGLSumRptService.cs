/*
 * Print contract for the general-ledger summary report: fills print data from settings, a data
 * table and fixed rows per page, and clears the print options kept in session.
 */
using Ufida.T.GL.DTO.ReportModel.Cashflow;
using Ufida.T.DataAccess;
using Ufida.T.EAP.ReportModel;
using System.Data;
using Ufida.T.EAP.Print.DTO;

namespace Ufida.T.GL.Report.Interface
{
    public interface IGLSumRptService
    {
        /// <summary>
        /// 取得打印数据
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        void SetPrintData(PrintBusSettingDTO option,DataTable dt, int PageFixedRows);


        /// <summary>
        /// 清空打印选项参数
        /// </summary>
        void ClearPrintOptionSession();
    }
}
