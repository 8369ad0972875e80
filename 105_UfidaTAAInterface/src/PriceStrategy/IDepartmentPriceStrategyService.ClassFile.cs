/*
 * Department inventory price service on the shared interfaces. It also returns the same
 * DepartmentPriceUpdateParamsDTO type that the department update-params service takes.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// IDepartmentPriceStrategyService 接口定义
	/// </summary>
    public interface IDepartmentPriceStrategyService
        : IEntityService<DepartmentInventoryPriceDTO>,
        IPrintCount<DepartmentInventoryPriceDTO>,
        IEntityFindService<DepartmentInventoryPriceDTO>
    {
        DepartmentPriceUpdateParamsDTO GetPriceUpdateParams();
    }
}
