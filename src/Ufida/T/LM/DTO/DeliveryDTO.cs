using System;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.SM.VoucherSetting.DTO;

namespace Ufida.T.LM.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 物流配送单: the goods of source vouchers (sale orders, deliveries) handed to a carrier for
    /// a customer, one line a waybill.
    /// </summary>
    [Serializable]
    public class DeliveryDTO : DTO
    {
        public PartnerDTO Customer { get; set; }

        /// <summary>
        /// 收货人, 收货人电话, 收货地址
        /// </summary>
        public string ConsigneeName { get; set; }

        public string ConsigneePhone { get; set; }

        public string ConsignAdress { get; set; }

        /// <summary>
        /// 来源单据类型
        /// </summary>
        public VoucherTypeDTO SourceVoucherType { get; set; }

        /// <summary>
        /// 物流单号, 物流网点
        /// </summary>
        public string TransDocNo { get; set; }

        public LogisticsNetworkDTO LogisticsNetwork { get; set; }

        public List<DeliveryDetailDTO> DeliveryDetailDTOs { get; set; }
    }
}
