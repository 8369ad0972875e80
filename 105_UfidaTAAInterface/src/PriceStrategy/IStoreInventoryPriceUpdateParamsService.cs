/*
 * Service contract for store inventory price update parameters, extending the generic services for
 * StoreInventoryPriceUpdateParamsDTO with one filtered update.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IStoreInventoryPriceUpdateParamsService : IEntityService<StoreInventoryPriceUpdateParamsDTO>,
                                                   IPrintCount<StoreInventoryPriceUpdateParamsDTO>,
                                                   IEntityFindService<StoreInventoryPriceUpdateParamsDTO>
    {
        /// <summary>
        /// Uses the same whereOql-plus-DTO shape as the other update-parameter services' Updates
        /// methods.
        /// </summary>
        void Updates(string whereOql, StoreInventoryPriceUpdateParamsDTO dto);
    }
}
