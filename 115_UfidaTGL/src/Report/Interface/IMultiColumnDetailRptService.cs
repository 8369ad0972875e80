/*
 * Multi-column detail report contract: fills print data from settings, a table and fixed page
 * rows, and returns summary data for a user as a dictionary.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Print.DTO;
using System.Data;

namespace Ufida.T.GL.Report.Interface
{
    public interface IMultiColumnDetailRptService
    {
        /// <summary>
        /// 取得打印数据
        /// </summary>
        /// <returns></returns>
        void SetPrintData(PrintBusSettingDTO option, DataTable dt, int PageFixedRows);
        Dictionary<string, object> GetSumData(string UserId);
    }
}
