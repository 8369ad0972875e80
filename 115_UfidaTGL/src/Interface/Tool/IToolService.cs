using System.Collections.Generic;
using Ufida.T.SR.SmartReport.DTO;

namespace Ufida.T.GL.Interface.Tool
{
    /// <summary>
    /// Shared ledger tools: trial calculation for smart report keywords, and the year and month the
    /// ledger was enabled.
    /// </summary>
    public interface IToolService
    {
        #region 服务方法

        /// <summary>
        /// 公用试算方法 新方法
        /// </summary>
        /// <param name="keyWordS"></param>
        /// <returns></returns>
        Dictionary<string, string> AccountingCalc(IList<SRKeyWordDTO> keyWordS);

        /// <summary>
        /// 获取总账启用的年和月
        /// </summary>
        /// <returns></returns>
        Dictionary<string, List<string>> GetEnableYearMonth();

        #endregion
    }
}
