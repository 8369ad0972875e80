/*
 * Adds one operation to the generic available-option service for PraMaterialAvailableOptionDTO: it
 * applies a warehouse-analysis mode to an untyped list.
 */
using Ufida.T.MP.DTO;
using System.Collections;


namespace Ufida.T.MP.Interface
{
    public interface IPraMaterialAvailableOption : IAvailableOptionService<PraMaterialAvailableOptionDTO>
    {
        /// <summary>
        /// 更新可供量选项中的“库存策略”
        /// </summary>
        /// <param name="analyseWarehouseMode">库存策略</param>
        /// <param name="list">PraMaterialDTO列表</param>
        void UpdateAnalyseWarehouseMode(string analyseWarehouseMode, IList list);
    }
}
