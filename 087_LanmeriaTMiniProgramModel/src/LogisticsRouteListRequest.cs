/*
 * Paged route-list request. It adds a PageInfo, a logistics network code and a distribution mode
 * to RequestBase's mobile and voucher fields.
 */
using System;

namespace Lanmeria.T.MiniProgram.Model
{
    [Serializable]
    public class LogisticsRouteListRequest : RequestBase
    {
        public LogisticsRouteListRequest() { }

        public PageInfo PageInfo { get; set; }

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
