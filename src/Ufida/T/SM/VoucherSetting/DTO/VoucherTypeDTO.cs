using System;

namespace Ufida.T.SM.VoucherSetting.DTO
{
    /// <summary>
    /// A voucher type setting (the kind of document a voucher is).
    /// </summary>
    [Serializable]
    public class VoucherTypeDTO : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// The name of the voucher (its template) the type is.
        /// </summary>
        public string VoucherName { get; set; }

        /// <summary>
        /// Whether the type is a user-designed (custom) voucher.
        /// </summary>
        public bool IsDevVch { get; set; }

        /// <summary>
        /// Whether vouchers of the type go through a workflow (审批流).
        /// </summary>
        public bool IsNeedWorkFlow { get; set; }

        /// <summary>
        /// Whether codes of the type are made by its code rule, and the rule's three prefixes
        /// (e.g. the class code "AA02").
        /// </summary>
        public bool IsAutoCreate { get; set; }

        public string Prefixion1 { get; set; }

        public string Prefixion2 { get; set; }

        public string Prefixion3 { get; set; }
    }
}
