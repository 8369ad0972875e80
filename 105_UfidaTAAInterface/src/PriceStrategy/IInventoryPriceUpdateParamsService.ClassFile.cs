/*
 * Adds a condition-based bulk update for InventoryPriceUpdateParamsDTO, with whereOql selecting
 * the rows.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// IInventoryPriceUpdateParamsService 接口定义
	/// </summary>
    public interface IInventoryPriceUpdateParamsService : IEntityService<InventoryPriceUpdateParamsDTO>, IPrintCount<InventoryPriceUpdateParamsDTO>, IEntityFindService<InventoryPriceUpdateParamsDTO>
    {
        void Updates(string whereOql, InventoryPriceUpdateParamsDTO dto);
    }
}
