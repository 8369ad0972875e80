using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model
{
    [Serializable]
    public class LogisticsRouteResponse : MiniProgramResponse
    {
        public LogisticsRouteResponse() { }

        /// <summary>
        /// 物流状态明细
        /// </summary>
        public List<LogisticsLineInfoResponse> LogisticsLineInfoResponses { get; set; }

        /// <summary>
        /// 物流网络商名称
        /// </summary>
        public string LogisticsNetworkName { get; set; }

        /// <summary>
        /// 物流编码
        /// </summary>
        public string LogisticsCode { get; set; }

        /// <summary>
        /// 单据类型名称
        /// </summary>
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// 单据编码
        /// </summary>
        public string VoucherCode { get; set; }

        /// <summary>
        /// 往来单位名称
        /// </summary>
        public string PartnerName { get; set; }

        /// <summary>
        /// 往来单位联系人
        /// </summary>
        public string PartnerLinkman { get; set; }

        /// <summary>
        /// 往来单位手机号
        /// </summary>
        public string PartnerMobile { get; set; }

        /// <summary>
        /// 往来单位地址
        /// </summary>
        public string PartnerConsignAdress { get; set; }

        /// <summary>
        /// 驾驶员姓名
        /// </summary>
        public string Driver { get; set; }

        /// <summary>
        /// 驾驶员电话
        /// </summary>
        public string DriverMobile { get; set; }
    }
}
