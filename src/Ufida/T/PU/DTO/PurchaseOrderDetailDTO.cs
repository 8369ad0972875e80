using System;

namespace Ufida.T.PU.DTO
{
    /// <summary>
    /// One line of a purchase order.
    /// </summary>
    [Serializable]
    public class PurchaseOrderDetailDTO : PuDetailDTO
    {
        /// <summary>
        /// 累计执行(到货)数量
        /// </summary>
        public decimal? CountQuantity { get; set; }
    }
}
