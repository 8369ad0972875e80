/*
 * Single-route request. It adds an IdPartner string, a logistics network code and a distribution
 * mode to RequestBase's mobile and voucher fields.
 */
using System;

namespace Lanmeria.T.MiniProgram.Model
{
    [Serializable]
    public class LogisticsRouteRequest : RequestBase
    {
        public LogisticsRouteRequest() { }

        public string IdPartner { get; set; }

        /// <summary>
        /// 物流网络商编码
        /// </summary>
        public string LogisticsCode { get; set; }

        /// <summary>
        /// 配送方式
        /// </summary>
        public string DistributionMode { get; set; }
    }
}
