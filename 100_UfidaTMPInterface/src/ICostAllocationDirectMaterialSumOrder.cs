/*
 * Voucher service for the direct-material cost summary order. On top of the voucher, entity,
 * print-count and find contracts it inherits, it adds two operations. One recalculates allocation
 * from a selected detail row. The other re-points a detail row to another source detail row. Both
 * return the resulting detail rows.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    public interface ICostAllocationDirectMaterialSumOrder : IVoucherService<CostAllocationDirectMaterialSumOrderDTO>,
        IEntityService<CostAllocationDirectMaterialSumOrderDTO>,
        IPrintCount<CostAllocationDirectMaterialSumOrderDTO>,
        IEntityFindService<CostAllocationDirectMaterialSumOrderDTO>,
        IVoucherFindService<CostAllocationDirectMaterialSumOrderDTO>
    {
        /// <summary>
        /// 在材料费用汇总表界面使用
        /// </summary>
        /// <param name="exType">1:订单成本计算;2:材料费用调整;3:材料领用调整</param>
        /// <param name="orderId">订单ID</param>
        /// <param name="detailId">选中行ID</param>
        /// <param name="assignedQuantity">分摊数量</param>
        /// <returns></returns>
        List<CostAllocationDirectMaterialSumDetailDTO> MaterialAllocation(int exType, string orderId, string detailId,
            decimal? assignedQuantity);

        /// <summary>
        /// Unlike MaterialAllocation, it takes a source detail ID in place of an allocation type
        /// and an order ID.
        /// </summary>
        List<CostAllocationDirectMaterialSumDetailDTO> MaterialSrcDetailUpdate(string detailId, string srcDetailId,
            decimal? assignedQuantity);
    }
}
