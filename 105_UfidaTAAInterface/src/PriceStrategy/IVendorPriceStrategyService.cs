using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IVendorPriceStrategyService : IEntityService<VendorInventoryPriceDTO>,
                                                   IPrintCount<VendorInventoryPriceDTO>,
                                                   IEntityFindService<VendorInventoryPriceDTO>
    {
        /// <summary>
        /// Returns the settings used for bulk updates of vendor prices.
        /// </summary>
        VendorPriceUpdateParamsDTO GetPriceUpdateParams();

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="dto"></param>
        void CreateVendorInventoryPrice(VendorInventoryPriceDTO dto);

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="dto"></param>
        void UpdateVendorInventoryPrice(VendorInventoryPriceDTO dto);

        /// <summary>
        /// 获得一条可用时间为EmptyDate的记录的ID，如果没有找到则返回null
        /// </summary>
        /// <returns></returns>
        int InsertEmptyDate();

        /// <summary>
        /// 费用供应商报价—批量导出
        /// </summary>
        /// <param name="whereOql">查询条件</param>
        /// <returns></returns>

        System.Collections.IList FindListExport(string selectedField,string whereOql);
    }
}
