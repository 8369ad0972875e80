using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A member's per-use card of one project (or package) and period: the times and amount bought, used and left.
    /// </summary>
    [Serializable]
    public class TimesCardDTO : DTO
    {
        public DateTime CreatedTime { get; set; }

        public object IdMember { get; set; }

        public object IdServiceProject { get; set; }

        public ServiceProjectDTO ServiceProject { get; set; }

        public object IdServiceProjectPackage { get; set; }

        public ServiceProjectPackageDTO ServiceProjectPackage { get; set; }

        public DateTime EffectDate { get; set; }

        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// 购买次数
        /// </summary>
        public decimal? BuyTimes { get; set; }

        public decimal? UsedTimes { get; set; }

        public decimal? BalanceTimes { get; set; }

        /// <summary>
        /// 项目金额
        /// </summary>
        public decimal? ProjectAmount { get; set; }

        public decimal? UsedAmount { get; set; }

        public decimal? BalanceAmount { get; set; }
    }
}
