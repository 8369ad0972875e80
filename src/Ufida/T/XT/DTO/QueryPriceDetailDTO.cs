using System;
using Ufida.T.AA.DTO;
using Ufida.T.SCM.DTO;

namespace Ufida.T.XT.DTO
{
    /// <summary>
    /// One line of a request for quotations: the item, its quantities in both units and the
    /// prices the buyer gives.
    /// </summary>
    [Serializable]
    public class QueryPriceDetailDTO : SCMVoucherDetailBaseDTO
    {
        public decimal? Quantity2 { get; set; }

        public UnitDTO Unit2 { get; set; }

        /// <summary>
        /// 换算率
        /// </summary>
        public decimal? UnitExchangeRate { get; set; }

        /// <summary>
        /// 最高限价
        /// </summary>
        public decimal? OrigCeilingPrice { get; set; }

        public decimal? OrigDiscountPrice { get; set; }

        public decimal? OrigTaxPrice { get; set; }

        public decimal? OrigDiscountAmount { get; set; }

        public decimal? OrigTaxAmount { get; set; }
    }
}
