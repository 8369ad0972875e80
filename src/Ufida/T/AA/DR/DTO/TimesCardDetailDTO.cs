using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A ledger row of a per-use card: the times and amount one voucher added or used.
    /// </summary>
    [Serializable]
    public class TimesCardDetailDTO : DTO
    {
        public object IdMember { get; set; }

        /// <summary>
        /// The user who made the row.
        /// </summary>
        public object IdMaker { get; set; }

        public object IdTimesCard { get; set; }

        public object IdProjectPackage { get; set; }

        public object IdServiceProject { get; set; }

        /// <summary>
        /// The kind of voucher of the row (TimesCardDetailVoucherType; 01 会员计次开卡).
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem VoucherType { get; set; }

        public decimal? Times { get; set; }

        /// <summary>
        /// The times left after the row.
        /// </summary>
        public decimal? BalancedTimes { get; set; }

        public decimal? Amount { get; set; }

        public decimal? BalancedAmount { get; set; }
    }
}
