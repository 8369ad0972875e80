/*
 * Wraps a voucher's code and date, both strings, with a list typed to the empty
 * ExecuteStateResponse base so that the per-voucher-kind subclasses can share it.
 */
using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model.Response
{
    [Serializable]
    public class ExecuteResponse
    {
        /// <summary>
        /// 单据编码
        /// </summary>
        public string VoucherCode { get; set; }

        /// <summary>
        /// 单据日期
        /// </summary>
        public string VoucherDate { get; set; }

        public List<ExecuteStateResponse> ExecuteStateResponses { get; set; }
    }

    [Serializable]
    public class ExecuteStateResponse
    {
        public ExecuteStateResponse() { }
    }
}
