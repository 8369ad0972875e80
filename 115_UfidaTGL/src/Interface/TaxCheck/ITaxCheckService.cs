using System.Collections;
using System.Collections.Generic;
using System.Data;
using Ufida.T.BAP.Base;
using Ufida.T.GL.DTO.TaxCheck;
using Ufida.T.DataAccess;

namespace Ufida.T.GL.Interface.TaxCheck
{
    /// <summary>
    /// 税务查账服务接口
    /// </summary>
    public interface ITaxCheckService
    {
        #region 服务方法
        /// <summary>
        /// Returns the years, quarters or months that can be picked for tax checks, according to
        /// type.
        /// </summary>
        ArrayList GetEnableYearQuarterMonth(int type);
        /// <summary>
        /// Sums tax balances for a scheme type, year and period, all passed as strings.
        /// </summary>
        IList GetTaxBalanceSum(string type,string year,string period);
        string GetAccName();
        string GetCompanyName();
        string GetCompanytax();
        string GetCompanyTaxCatelog();
        string GetTradeKind();
        string GetOrgid();
        string GetPurchaseInfo();
        /// <summary>
        /// Reads the tax inspection number stored for the given organization id.
        /// </summary>
        string GetTaxInspectionNum(string orgId);
        /// <summary>
        /// Saves the tax inspection number for the organization and returns it as a string.
        /// </summary>
        string SaveTaxInspectionNum(string orgId);
        /// <summary>
        /// Looks up a subject code from the given value.
        /// </summary>
        string GetSujectCode(string value);

        /// <summary>
        /// 判断一段时间段内是否有数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="year"></param>
        /// <param name="startPerid"></param>
        /// <param name="endPeriod"></param>
        /// <returns></returns>
        bool getPeriodIsHasData(string type, int year, int startPerid, int endPeriod);

        /// <summary>
        /// 执行后台处理方法
        /// </summary>
        /// <param name="type">方案类型 qt零散，jd季度，my月度</param>
        /// <param name="year">年</param>
        /// <param name="period">日期 我这里散满天的应该保存开始小日期</param>
        void SaveCheckResult(string type, string year, string period, string Result);

        /// <summary>
        /// 获取后台处理存储结果
        /// </summary>
        /// <param name="type">方案类型 qt零散，jd季度，my月度</param>
        /// <param name="year">年</param>
        /// <param name="period">日期 我这里散满天的应该保存开始小日期</param>
        /// <returns>处理结果</returns>
        string getCheckResult(string type, string year, string period);

        /// <summary>
        /// Saves tax history rows for the listed periods under the file type in fileLX, and returns
        /// the result as a string.
        /// </summary>
        string SaveTaxHistoryData(IList<TaxHistoryDataDTO> taxHistoryDataDTOList,IList<string> ListPeriods, string fileLX);
        /// <summary>
        /// 取出历史数据
        /// </summary>
        /// <param name="DataType">展示数据种类</param>
        /// <returns></returns>
        DataTable GetTaxHistoryData(string DataType);
        #endregion
    }
}
