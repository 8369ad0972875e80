using System;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.XT.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 询价单: a request for quotations sent to vendors (by inviting named vendors, or openly to
    /// the partners of the head office).
    /// </summary>
    [Serializable]
    public class QueryPriceDTO : DTO
    {
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public EnumItem VoucherState { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Headline { get; set; }

        /// <summary>
        /// 联系人, 联系电话
        /// </summary>
        public string Contact { get; set; }

        public string TelephoneNo { get; set; }

        /// <summary>
        /// 需求日期, 报价截止时间
        /// </summary>
        public DateTime RequireDate { get; set; }

        public DateTime StopQuotePriceTime { get; set; }

        public CurrencyDTO Currency { get; set; }

        /// <summary>
        /// 是否含税, 可部分报价
        /// </summary>
        public bool TaxFlag { get; set; }

        public bool CanPartQuotePrice { get; set; }

        /// <summary>
        /// 收货地址, 付款方式说明, 交货条件
        /// </summary>
        public string AcceptAddress { get; set; }

        public string PayTypeDescription { get; set; }

        public string DeleveredConditions { get; set; }

        /// <summary>
        /// 对供应商的要求
        /// </summary>
        public EnumItem RequirementToVendor { get; set; }

        /// <summary>
        /// 询价方式 (57613 公开询价, 57614 邀请询价)
        /// </summary>
        public EnumItem QueryPriceStyle { get; set; }

        /// <summary>
        /// 执行状态
        /// </summary>
        public EnumItem ExecuteState { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// 已有中标单, 已定标
        /// </summary>
        public bool HasBidWinningOrder { get; set; }

        public bool HasBidWinningResult { get; set; }

        public List<QueryPriceDetailDTO> QueryPriceDetails { get; set; }
    }
}
