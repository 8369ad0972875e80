using System;

namespace Ufida.T.PU.DTO
{
    /// <summary>
    /// One line of a purchase arrival (进货单) and what later vouchers executed of it: each
    /// quantity in the main unit and (…2) in the second unit.
    /// </summary>
    [Serializable]
    public class PurchaseArrivalDetailDTO : PuDetailDTO
    {
        /// <summary>
        /// 累计入库数量
        /// </summary>
        public decimal? TotalInQuantity { get; set; }

        public decimal? TotalInQuantity2 { get; set; }

        /// <summary>
        /// 累计开票数量
        /// </summary>
        public decimal? TotalInvoiceQuantity { get; set; }

        public decimal? TotalInvoiceQuantity2 { get; set; }

        /// <summary>
        /// 累计退货数量
        /// </summary>
        public decimal? TotalReturnQuantity { get; set; }

        public decimal? TotalReturnQuantity2 { get; set; }

        /// <summary>
        /// 累计扣减数量
        /// </summary>
        public decimal? TotalReduceQuantity { get; set; }

        public decimal? TotalReduceQuantity2 { get; set; }

        /// <summary>
        /// 原币付款申请金额, 付款申请金额
        /// </summary>
        public decimal? OrigPayReqAmount { get; set; }

        public decimal? PayReqAmount { get; set; }
    }
}
