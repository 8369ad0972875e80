using System;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.ST.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A stock in/out record voucher.
    /// </summary>
    [Serializable]
    public class RDRecordDTO : DTO
    {
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public EnumItem VoucherState { get; set; }

        /// <summary>
        /// 往来单位, 结算客户
        /// </summary>
        public object Idpartner { get; set; }

        public object IdSettleCustomer { get; set; }

        /// <summary>
        /// 配送方式
        /// </summary>
        public EnumItem DistributionMode { get; set; }

        /// <summary>
        /// 物流单号, 发货单号
        /// </summary>
        public string TransDocNo { get; set; }

        public string DeliveryCode { get; set; }

        public LogisticsNetworkDTO LogisticsNetwork { get; set; }

        public object IdLogisticsNetwork { get; set; }

        /// <summary>
        /// 物流状态
        /// </summary>
        public EnumItem LogisticsStatus { get; set; }

        public string TransVehicleInfo { get; set; }

        public string TransDriverPhone { get; set; }

        public object IdSendPerson { get; set; }

        public object IdTransVehicle { get; set; }

        public List<RDRecordDetailDTO> RDRecordDetails { get; set; }
    }
}
