using Ufida.T.EAP.Data;

namespace Ufida.T.PU.Interface
{
    /// <summary>
    /// 采购发票服务
    /// </summary>
    public interface IPurchaseInvoice
    {
        /// <summary>
        /// 价格简报: the historical prices of the purchase invoice lines of the condition, merged by
        /// price with tax or without.
        /// </summary>
        UFTable FindHistoryPrice(string oql, bool isMergeByTaxPrice);
    }
}
