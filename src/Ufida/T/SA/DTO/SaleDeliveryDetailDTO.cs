using System;
using Ufida.T.SCM.DTO;

namespace Ufida.T.SA.DTO
{
    /// <summary>
    /// One line of a sale delivery.
    /// </summary>
    [Serializable]
    public class SaleDeliveryDetailDTO : SCMVoucherDetailBaseDTO
    {
        /// <summary>
        /// 原币折后单价, 原币含税单价, 原币折后金额, 原币含税金额
        /// </summary>
        public decimal? OrigDiscountPrice { get; set; }

        public decimal? OrigTaxPrice { get; set; }

        public decimal? OrigDiscountAmount { get; set; }

        public decimal? OrigTaxAmount { get; set; }

        /// <summary>
        /// The source voucher line the delivery line was drawn from.
        /// </summary>
        public object SourceVoucherDetailId { get; set; }
    }
}
