using System;

namespace Ufida.T.PU.DTO
{
    /// <summary>
    /// A priced line of a purchase voucher.
    /// </summary>
    [Serializable]
    public class PuDetailDTO : PuDetailBaseDTO
    {
        /// <summary>
        /// 原币折后单价, 原币含税单价
        /// </summary>
        public decimal? OrigDiscountPrice { get; set; }

        public decimal? OrigTaxPrice { get; set; }
    }
}
