namespace Ufida.T.PU.Interface
{
    /// <summary>
    /// 采购选项服务
    /// </summary>
    public interface IPurchaseOption
    {
        /// <summary>
        /// Whether payables are accrued from purchase invoices (根据采购发票汇总生成应付单) rather
        /// than from arrivals.
        /// </summary>
        bool IsAccrualByPurchaseBill();
    }
}
