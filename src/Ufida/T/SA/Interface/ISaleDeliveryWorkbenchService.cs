using System.Collections.Generic;

namespace Ufida.T.SA.Interface
{
    /// <summary>
    /// 销货单工作台: the SQL of the execution states of the given deliveries, one row a delivery
    /// keyed by its column ID.
    /// </summary>
    public interface ISaleDeliveryWorkbenchService
    {
        /// <summary>
        /// 出库情况
        /// </summary>
        string GetSaleDispatchStateSql(List<string> saleDeliveryIds);

        /// <summary>
        /// 开票情况
        /// </summary>
        string GetSaleInvoiceStateSql(List<string> saleDeliveryIds);

        /// <summary>
        /// 结款情况
        /// </summary>
        string GetSettleStateSql(List<string> saleDeliveryIds);
    }
}
