/*
 * Detail-row contract for customer inventory prices. It fetches the detail rows of one parent
 * price as a UFTable, or checks whether any detail rows exist.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// ICustomerInventoryPriceDetailService 接口定义
	/// </summary>
    public interface ICustomerInventoryPriceDetailService : IEntityService<CustomerInventoryPriceDetailDTO>, IPrintCount<CustomerInventoryPriceDetailDTO>, IEntityFindService<CustomerInventoryPriceDetailDTO>
    {
        UFTable FindTableByCusInvPriceID(object idcustomerinventoryprice);
        /// <summary>
        /// Returns only a bool, so it suits existence tests without loading the table.
        /// </summary>
        bool IsDetailExisted(object idcustomerinventoryprice);
    }
}
