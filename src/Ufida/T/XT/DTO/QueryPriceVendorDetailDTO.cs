using System;

namespace Ufida.T.XT.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A vendor a request for quotations went to, and how far the vendor got with it.
    /// </summary>
    [Serializable]
    public class QueryPriceVendorDetailDTO : DTO
    {
        public string IdQueryPriceDTO { get; set; }

        public string IdPartner { get; set; }

        public string IsNoModify { get; set; }

        public string Contact { get; set; }

        public string TelephoneNo { get; set; }

        /// <summary>
        /// 已报价, 已有中标单, 已定标, 中标
        /// </summary>
        public bool HasQuotation { get; set; }

        public bool HasBidWinningOrder { get; set; }

        public bool HasBidWinningResult { get; set; }

        public bool IsWinBid { get; set; }

        /// <summary>
        /// 报价单号
        /// </summary>
        public string QuotePriceVoucherCode { get; set; }
    }
}
