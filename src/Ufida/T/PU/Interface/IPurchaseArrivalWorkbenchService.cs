using System.Collections.Generic;

namespace Ufida.T.PU.Interface
{
    /// <summary>
    /// 进货单工作台: the SQL of the execution states of the given arrivals, one row a voucher
    /// keyed by its column ID.
    /// </summary>
    public interface IPurchaseArrivalWorkbenchService
    {
        /// <summary>
        /// 入库情况
        /// </summary>
        string GetPurchaseReceiveStateSql(List<string> purchaseArrivalIds);
    }
}
