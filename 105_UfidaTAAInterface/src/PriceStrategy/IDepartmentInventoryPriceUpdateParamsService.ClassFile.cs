/*
 * Adds a condition-based bulk update for DepartmentPriceUpdateParamsDTO: whereOql picks the rows
 * and the dto is the second argument.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// IDepartmentInventoryPriceUpdateParamsService 接口定义
	/// </summary>
    public interface IDepartmentInventoryPriceUpdateParamsService : IEntityService<DepartmentPriceUpdateParamsDTO>, IPrintCount<DepartmentPriceUpdateParamsDTO>, IEntityFindService<DepartmentPriceUpdateParamsDTO>
    {
        void Updates(string whereOql, DepartmentPriceUpdateParamsDTO dto);
    }
}
