/*
 * Detail-row contract for outsourced vendor inventory prices. It fetches one parent price's detail
 * rows as a UFTable, or checks whether any exist.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface.PriceStrategy
{
	/// <summary>
	/// IOutSourcedVendorInventoryPriceDetailService 接口定义
	/// </summary>
    public interface IOutSourcedVendorInventoryPriceDetailService : IEntityService<OutSourcedVendorInventoryPriceDetailDTO>, IPrintCount<OutSourcedVendorInventoryPriceDetailDTO>, IEntityFindService<OutSourcedVendorInventoryPriceDetailDTO>
    {
        UFTable FindTableByVendorInvPriceID(object idvendorinventoryprice);
        /// <summary>
        /// Returns only a bool, for existence tests without loading the table.
        /// </summary>
        bool IsDetailExisted(object idvendorinventoryprice);
    }
}
