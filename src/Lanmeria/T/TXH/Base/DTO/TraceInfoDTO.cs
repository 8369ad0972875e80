using System;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.SM.VoucherSetting.DTO;

namespace Lanmeria.T.TXH.Base.DTO
{
    /// <summary>
    /// A voucher of the trace with its icon and its directly linked vouchers upstream
    /// (ParentNodes) and downstream (ChildNodes).
    /// </summary>
    [Serializable]
    public class TraceInfoDTO
    {
        public string VoucherCode { get; set; }

        public string VoucherID { get; set; }

        public VoucherTypeDTO VoucherType { get; set; }

        public BusiTypeDTO BusiTypeDto { get; set; }

        public string VoucherTypeImage { get; set; }

        public bool IsUp { get; set; }

        public bool IsSameModel { get; set; }

        public IList<TraceInfoDTO> ParentNodes { get; set; }

        public IList<TraceInfoDTO> ChildNodes { get; set; }
    }
}
