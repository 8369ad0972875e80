/*
 * Voucher service for the production process fee summary order, with the same shape as the
 * direct-material summary order. It adds two operations. One allocates by CostAssignType for a
 * selected order-accounting detail row. The other updates which source summary detail a row points
 * to. Both return the resulting detail list.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// Every inherited base contract is closed over CostAllocationProcessSumOrderDTO, so an
    /// implementation must supply the common voucher lifecycle for this DTO alongside the two
    /// methods below.
    /// </summary>
    public interface ICostAllocationProcessSumOrder : IVoucherService<CostAllocationProcessSumOrderDTO>,
        IEntityService<CostAllocationProcessSumOrderDTO>,
        IPrintCount<CostAllocationProcessSumOrderDTO>,
        IEntityFindService<CostAllocationProcessSumOrderDTO>,
        IVoucherFindService<CostAllocationProcessSumOrderDTO>
    {
        /// <summary>
        /// 在生产工序加工费汇总表界面使用
        /// </summary>
        /// <param name="assignType"></param>
        /// <param name="orderId">订单核算单ID</param>
        /// <param name="detailId">选中的行的ID(订单核算单详细表ID)</param>
        /// <param name="assignedQuantity">分摊数量（点分摊时设置为null）</param>
        /// <returns></returns>
        List<CostAllocationProcessSumDetailDTO> ProcessSumAllocation(
            Ufida.T.MP.DTO.CostAllocationOrder.CostAssignType assignType, string orderId, string detailId, decimal? assignedQuantity);

        /// <summary>
        /// 更新源单生产工序汇总详细表ID
        /// </summary>
        /// <param name="detailId">当前生产工序汇总详细表ID</param>
        /// <param name="srcDetailId">源单生产工序汇总详细表ID</param>
        /// <param name="assignedQuantity">分摊数量</param>
        /// <returns></returns>
        List<CostAllocationProcessSumDetailDTO> ProcessSumSrcDetailUpdate(string detailId, string srcDetailId,
            decimal? assignedQuantity);
    }
}
