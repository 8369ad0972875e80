using System;
using Ufida.T.AA.DTO;
using Ufida.T.SM.VoucherSetting.DTO;

namespace Lanmeria.T.TXH.Base.DTO
{
    /// <summary>
    /// A voucher directly linked to another one, as a relation provider finds it.
    /// </summary>
    [Serializable]
    public class NodeInfo
    {
        public string VoucherCode { get; set; }

        public string VoucherID { get; set; }

        public VoucherTypeDTO VoucherType { get; set; }

        public BusiTypeDTO BusiTypeDto { get; set; }

        /// <summary>
        /// Whether the voucher is upstream (a source) of the traced one.
        /// </summary>
        public bool IsUp { get; set; }

        /// <summary>
        /// Whether the voucher belongs to the same module as the traced one: only such vouchers
        /// are traced further.
        /// </summary>
        public bool IsSameModel { get; set; }
    }
}
