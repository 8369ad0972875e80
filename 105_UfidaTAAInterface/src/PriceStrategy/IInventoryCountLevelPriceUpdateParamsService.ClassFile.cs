/*
 * Adds a condition-based bulk update for InventoryCountLevelPriceUpdateParamsDTO, with whereOql
 * selecting the rows.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// IInventoryCountLevelPriceUpdateParamsService 接口定义
	/// </summary>
    public interface IInventoryCountLevelPriceUpdateParamsService : IEntityService<InventoryCountLevelPriceUpdateParamsDTO>, IPrintCount<InventoryCountLevelPriceUpdateParamsDTO>, IEntityFindService<InventoryCountLevelPriceUpdateParamsDTO>
    {
        void Updates(string whereOql, InventoryCountLevelPriceUpdateParamsDTO dto);
    }
}
