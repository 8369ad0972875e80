/*
 * Count-level inventory price contract on the shared interfaces. It adds a field-limited list
 * query and a call that runs caller-supplied SQL and returns a string-keyed dictionary of
 * InventoryCountLevelPriceDTO.
 */
using System.Collections.Generic;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using System.Collections;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// IInventoryCountLevelPriceStrategyService 接口定义
    /// </summary>
    public interface IInventoryCountLevelPriceStrategyService
        : IEntityService<InventoryCountLevelPriceDTO>,
        IPrintCount<InventoryCountLevelPriceDTO>,
        IEntityFindService<InventoryCountLevelPriceDTO>
    {
        /// <summary>
        /// selectedField names the columns and whereOql filters the rows; the IList result is
        /// untyped.
        /// </summary>
        IList FindList(string selectedField, string whereOql);

        /// <summary>
        /// 获取价格字典数据
        /// </summary>
        /// <param name="sql">要执行的sql</param>
        /// <returns>
        /// key:存货id
        /// value:最终成交价-DataTable.Rows:
        /// columns:
        ///         sourceprice,（map为List）
        ///         curcode,
        ///         discounttax
        /// </returns>
        Dictionary<string, InventoryCountLevelPriceDTO> InventoryCountLevelPriceGetData(string sql);

    }
}
