using System.Collections.Generic;

namespace Ufida.T.SA.Interface
{
    /// <summary>
    /// 销售订单工作台: the SQL of the execution states of the given orders. Each statement selects
    /// one row a order, keyed by its column ID, for the caller to join.
    /// </summary>
    public interface ISaleOrderWorkbenchService
    {
        /// <summary>
        /// 销货情况
        /// </summary>
        string GetSaleDeliveryStateSql(List<string> saleOrderIds, bool isMiniProgram);

        /// <summary>
        /// 订金情况
        /// </summary>
        string GetSubscriptionStateSql(List<string> saleOrderIds, bool isMiniProgram);

        /// <summary>
        /// 出库情况
        /// </summary>
        string GetSaleDispatchStateSql(List<string> saleOrderIds, bool isMiniProgram);

        /// <summary>
        /// 开票情况
        /// </summary>
        string GetSaleInvoiceStateSql(List<string> saleOrderIds, bool isMiniProgram);

        /// <summary>
        /// 采购情况
        /// </summary>
        string GetPUStateSql(List<string> saleOrderIds, bool isMiniProgram);

        /// <summary>
        /// 生产情况
        /// </summary>
        string GetMPStateSql(List<string> saleOrderIds, bool isMiniProgram);
    }
}
