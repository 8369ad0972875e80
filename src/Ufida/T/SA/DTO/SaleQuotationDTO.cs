using System;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.SA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A sale quotation voucher (报价单).
    /// </summary>
    [Serializable]
    public class SaleQuotationDTO : DTO
    {
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public EnumItem VoucherState { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public object Idcustomer { get; set; }

        /// <summary>
        /// 原币金额, 原币含税金额
        /// </summary>
        public decimal? OrigAmount { get; set; }

        public decimal? OrigTaxAmount { get; set; }

        /// <summary>
        /// 整单折扣率 (0.85 = 85%)
        /// </summary>
        public decimal? DiscountRate { get; set; }

        /// <summary>
        /// 对方单据备注 (客户在小程序里写的备注)
        /// </summary>
        public string CustomerMemo { get; set; }

        public List<SaleQuotationDetailDTO> SaleQuotationDetails { get; set; }
    }
}
