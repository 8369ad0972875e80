using System;

namespace Lanmeria.T.TXH.Base.DTO
{
    /// <summary>
    /// 追溯参数: the voucher whose linked vouchers are traced, and which side of the graph it
    /// stands on (NodeType "0" the root, "1" upstream, "2" downstream).
    /// </summary>
    [Serializable]
    public class TraceInfoParam
    {
        public string NodeType { get; set; }

        public string VoucherTypeCode { get; set; }

        public string VoucherCode { get; set; }

        public string VoucherID { get; set; }

        public string IdbusinessType { get; set; }

        public bool IsSameModel { get; set; }
    }
}
