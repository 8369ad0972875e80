using System;
using Ufida.T.SCM.DTO;

namespace Ufida.T.SA.DTO
{
    /// <summary>
    /// One line of a sale quotation.
    /// </summary>
    [Serializable]
    public class SaleQuotationDetailDTO : SCMVoucherDetailBaseDTO
    {
        /// <summary>
        /// 原币折后单价, 原币含税单价, 原币折后金额, 原币含税金额
        /// </summary>
        public decimal? OrigDiscountPrice { get; set; }

        public decimal? OrigTaxPrice { get; set; }

        public decimal? OrigDiscountAmount { get; set; }

        public decimal? OrigTaxAmount { get; set; }

        /// <summary>
        /// 已转订单的数量
        /// </summary>
        public decimal? SaleOrderIssueQuantity { get; set; }
    }
}
