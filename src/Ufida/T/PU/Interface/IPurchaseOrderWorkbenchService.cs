using System.Collections.Generic;

namespace Ufida.T.PU.Interface
{
    /// <summary>
    /// 采购订单工作台: the SQL of the execution states of the given orders, one row a order keyed
    /// by its column ID.
    /// </summary>
    public interface IPurchaseOrderWorkbenchService
    {
        /// <summary>
        /// 入库情况
        /// </summary>
        string GetPurchaseReceiveStateSql(List<string> purchaseOrderIds);

        /// <summary>
        /// 到货(质检)情况
        /// </summary>
        string GetQualityArrivalStateSql(List<string> purchaseOrderIds);

        /// <summary>
        /// 进货情况
        /// </summary>
        string GetPurchaseArrivalStateSql(List<string> purchaseOrderIds);
    }
}
