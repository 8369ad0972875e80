using System;
using System.Collections.Generic;

namespace Lanmeria.T.TXH.Base.DTO
{
    /// <summary>
    /// A node of the tree: a voucher type (or one of its business types) with the number of its
    /// vouchers, or a voucher.
    /// </summary>
    [Serializable]
    public class TraceTreeDTO
    {
        public string VoucherCode { get; set; }

        public string VoucherTypeCode { get; set; }

        public string VoucherTypeName { get; set; }

        public string ShowTitle { get; set; }

        public int VoucherCount { get; set; }

        public bool Expanded { get; set; }

        public IList<TraceTreeDTO> Childs { get; set; }
    }
}
