/*
 * Adds a condition-based bulk update for OutSourcedVendorInventoryPriceUpdateParamsDTO: whereOql
 * picks the rows and the dto is the second argument.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// IOutSourcedVendorInventoryPriceUpdateParamsService 接口定义
	/// </summary>
    public interface IOutSourcedVendorInventoryPriceUpdateParamsService : IEntityService<OutSourcedVendorInventoryPriceUpdateParamsDTO>, IPrintCount<OutSourcedVendorInventoryPriceUpdateParamsDTO>, IEntityFindService<OutSourcedVendorInventoryPriceUpdateParamsDTO>
    {
        void Updates(string whereOql, OutSourcedVendorInventoryPriceUpdateParamsDTO dto);
    }
}
