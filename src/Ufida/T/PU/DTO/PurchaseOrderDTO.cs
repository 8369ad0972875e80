using System;
using System.Collections.Generic;
using Ufida.T.EAP.Domains;

namespace Ufida.T.PU.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A purchase order voucher (采购订单).
    /// </summary>
    [Serializable]
    public class PurchaseOrderDTO : DTO
    {
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public EnumItem VoucherState { get; set; }

        /// <summary>
        /// 审核日期; DateTime.MinValue when the voucher is not audited
        /// </summary>
        public DateTime AuditedDate { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public object Idpartner { get; set; }

        /// <summary>
        /// 物流单号, 物流公司
        /// </summary>
        public string TransDocNo { get; set; }

        public EnumItem LogisticsCampany { get; set; }

        /// <summary>
        /// 发货状态
        /// </summary>
        public EnumItem ShipStatus { get; set; }

        /// <summary>
        /// 整单折扣率 (0.95 = 95%)
        /// </summary>
        public decimal? DiscountRate { get; set; }

        /// <summary>
        /// 联系人, 联系电话, 收货地址
        /// </summary>
        public string LinkMan { get; set; }

        public string LinkTelphone { get; set; }

        public string AcceptAddress { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// 预计到货日期
        /// </summary>
        public DateTime? AcceptDate { get; set; }

        /// <summary>
        /// 来源营销机构 (the order came from a marketing organisation's sale order)
        /// </summary>
        public object IdSourceMarketingOrgan { get; set; }

        public List<PurchaseOrderDetailDTO> PurchaseOrderDetails { get; set; }
    }
}
