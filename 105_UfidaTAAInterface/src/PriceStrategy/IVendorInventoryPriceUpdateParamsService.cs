/*
 * Service contract for vendor price update parameters, adding to the generic services for
 * VendorPriceUpdateParamsDTO one update driven by an OQL filter.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IVendorInventoryPriceUpdateParamsService : IEntityService<VendorPriceUpdateParamsDTO>,
                                                   IPrintCount<VendorPriceUpdateParamsDTO>,
                                                   IEntityFindService<VendorPriceUpdateParamsDTO>
    {
        /// <summary>
        /// The DTO supplies the values, and whereOql chooses which records receive them.
        /// </summary>
        void Updates(string whereOql, VendorPriceUpdateParamsDTO dto);
    }
}
