/*
 * Adds a condition-based bulk update for CustomerPriceUpdateParamsDTO: whereOql picks the rows and
 * the dto is the second argument.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// ICustomerInventoryPriceUpdateParamsService 接口定义
	/// </summary>
    public interface ICustomerInventoryPriceUpdateParamsService : IEntityService<CustomerPriceUpdateParamsDTO>, IPrintCount<CustomerPriceUpdateParamsDTO>, IEntityFindService<CustomerPriceUpdateParamsDTO>
    {
        void Updates(string whereOql, CustomerPriceUpdateParamsDTO dto);
    }
}
