using System;
using System.Collections.Generic;

namespace Lanmeria.T.TXH.Base.DTO
{
    /// <summary>
    /// A node of the flow chart. A node of another module stands for all linked vouchers of its
    /// type (AllLinkVoucherCodes, AllLinkVoucherIds); Items are the nodes linked to this one.
    /// </summary>
    [Serializable]
    public class TraceGraphicalData
    {
        public string NodeType { get; set; }

        public string Image { get; set; }

        public bool IsSameModel { get; set; }

        public string VoucherCode { get; set; }

        public string VoucherID { get; set; }

        public string VoucherTypeCode { get; set; }

        public string VoucherTypeName { get; set; }

        public string ShowVoucherTypeName { get; set; }

        public string IdbusinessType { get; set; }

        public IList<string> AllLinkVoucherCodes { get; set; }

        public IList<string> AllLinkVoucherIds { get; set; }

        public IList<TraceGraphicalData> Items { get; set; }
    }
}
