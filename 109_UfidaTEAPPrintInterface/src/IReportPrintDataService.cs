using Ufida.T.EAP.Print.DTO;
using Ufida.T.EAP.Report.DTO;
using Ufida.T.EAP.Data;
using System.Data;

namespace Ufida.T.EAP.Print.Interface
{
    /// <summary>
    /// Trims report data to the columns and column order that a print option defines.
    /// </summary>
    public interface IReportPrintDataService
    {
        /// <summary>
        /// 分析出列的顺序与列定义，最后只输出指定的列
        /// 已经作废，2017-8-10
        /// </summary>
        /// <param name="option"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        DataTable GetPrintDataByReportOption(PrintOptionDTO option, DataTable dt);


        /// <summary>
        /// 分析出列的顺序与列定义，最后只输出指定的列，16.1.4.1，针对三单主子模式
        /// </summary>
        /// <param name="option"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        DataTable GetPrintDataByReportOptionnew(PrintBusSettingDTO option, DataTable dt);
    }

    /// <summary>
    /// Deletes a template through its option; the bool reports the outcome.
    /// </summary>
    public interface IReportPrintDelTemplate
    {
        /// <summary>
        /// Takes both template ID and voucher name, like DeleteTemplate(templateid, vchName).
        /// </summary>
        bool DeleteTemplateByOption(string templateid, string vchName);
    }
}
