using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model
{
    [Serializable]
    public class LogisticsLineInfoResponse
    {
        public LogisticsLineInfoResponse() { }

        /// <summary>
        /// 物流状态名称
        /// </summary>
        public string LogisticsStateName { get; set; }

        /// <summary>
        /// 物流状态时间点
        /// </summary>
        public string LogisticsStateTime { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string LogisticsDescription { get; set; }
    }

    [Serializable]
    public class LogisticsRouteListDetailResponse
    {
        public LogisticsRouteListDetailResponse() { }

        /// <summary>
        /// 物流编码
        /// </summary>
        public string LogisticsCode { get; set; }

        /// <summary>
        /// 单据编码
        /// </summary>
        public string VoucherCode { get; set; }

        /// <summary>
        /// 物流网络商名称
        /// </summary>
        public string LogisticsName { get; set; }

        /// <summary>
        /// 单据名称
        /// </summary>
        public string VoucherName { get; set; }

        /// <summary>
        /// 驾驶员姓名
        /// </summary>
        public string Driver { get; set; }

        /// <summary>
        /// 驾驶员电话
        /// </summary>
        public string DriverMobile { get; set; }

        /// <summary>
        /// 单据ID
        /// </summary>
        public string VoucherID { get; set; }
    }

    [Serializable]
    public class LogisticsRouteListResponse : MiniProgramResponse
    {
        public LogisticsRouteListResponse() { }

        /// <summary>
        /// 分页信息
        /// </summary>
        public PageInfo PageInfo { get; set; }

        /// <summary>
        /// 物流情况明细
        /// </summary>
        public List<LogisticsRouteListDetailResponse> LogisticsRouteListDetailResponses { get; set; }
    }
}
