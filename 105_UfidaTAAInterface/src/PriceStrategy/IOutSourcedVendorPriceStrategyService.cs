/*
 * Declares the service contract for outsourced vendor inventory prices. It joins the generic
 * entity, print-count and find services typed to OutSourcedVendorInventoryPriceDTO with
 * price-specific members: reading update parameters, creating and updating a vendor inventory
 * price, and inserting an empty-date record.
 */
using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO.PriceStrategy;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IOutSourcedVendorPriceStrategyService : IEntityService<OutSourcedVendorInventoryPriceDTO>,
                                                   IPrintCount<OutSourcedVendorInventoryPriceDTO>,
                                                   IEntityFindService<OutSourcedVendorInventoryPriceDTO>
    {
        /// <summary>
        /// Returns the update-parameter DTO for this price type and takes no arguments, so the
        /// implementation decides which record is returned.
        /// </summary>
        OutSourcedVendorInventoryPriceUpdateParamsDTO GetPriceUpdateParams();

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="dto"></param>
        void CreateVendorInventoryPrice(OutSourcedVendorInventoryPriceDTO dto);

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="dto"></param>
        void UpdateVendorInventoryPrice(OutSourcedVendorInventoryPriceDTO dto);

        /// <summary>
        /// 获得一条可用时间为EmptyDate的记录的ID，如果没有找到则返回null
        /// </summary>
        /// <returns></returns>
        int InsertEmptyDate();
    }
}
