using System;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.SA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A sale delivery voucher: IVoucherActionExt's sale delivery hooks receive it.
    /// </summary>
    [Serializable]
    public class SaleDeliveryDTO : DTO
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

        /// <summary>
        /// 配送方式
        /// </summary>
        public EnumItem DistributionMode { get; set; }

        /// <summary>
        /// 物流单号
        /// </summary>
        public string TransDocNo { get; set; }

        /// <summary>
        /// 发货单号
        /// </summary>
        public string DeliveryCode { get; set; }

        public LogisticsNetworkDTO LogisticsNetwork { get; set; }

        public object IdLogisticsNetwork { get; set; }

        /// <summary>
        /// 物流状态
        /// </summary>
        public EnumItem LogisticsStatus { get; set; }

        /// <summary>
        /// 车辆信息
        /// </summary>
        public string TransVehicleInfo { get; set; }

        /// <summary>
        /// 司机电话
        /// </summary>
        public string TransDriverPhone { get; set; }

        /// <summary>
        /// 送货人
        /// </summary>
        public object IdSendPerson { get; set; }

        /// <summary>
        /// 运输车辆
        /// </summary>
        public object IdTransVehicle { get; set; }

        /// <summary>
        /// 审核日期; DateTime.MinValue when the voucher is not audited
        /// </summary>
        public DateTime AuditedDate { get; set; }

        public List<SaleDeliveryDetailDTO> SaleDeliveryDetails { get; set; }
    }
}
