using System;
using Ufida.T.SCM.DTO;

namespace Ufida.T.PU.DTO
{
    /// <summary>
    /// The base of the lines of the purchase vouchers: their amounts.
    /// </summary>
    [Serializable]
    public class PuDetailBaseDTO : SCMVoucherDetailBaseDTO
    {
        /// <summary>
        /// 原币折后金额, 原币含税金额
        /// </summary>
        public decimal? OrigDiscountAmount { get; set; }

        public decimal? OrigTaxAmount { get; set; }
    }
}
