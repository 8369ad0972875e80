using System;

namespace Ufida.T.XT.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// One line of a vendor's quotation (报价单) against a request for quotations.
    /// </summary>
    [Serializable]
    public class QuotationDetailDTO : DTO
    {
        public decimal? Quantity { get; set; }

        public decimal? TaxRate { get; set; }

        public decimal? OrigDiscountPrice { get; set; }

        public decimal? OrigTaxPrice { get; set; }

        public decimal? OrigDiscountAmount { get; set; }

        /// <summary>
        /// 原币税额
        /// </summary>
        public decimal? OrigTax { get; set; }

        public decimal? OrigTaxAmount { get; set; }

        public string DetailMemo { get; set; }
    }
}
