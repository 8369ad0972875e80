using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A points-for-storage rule row of a member type: the stored value a number of points turns into in its period.
    /// </summary>
    [Serializable]
    public class IntegralForStorageRuleDTO : DTO
    {
        /// <summary>
        /// 积分满额
        /// </summary>
        public decimal FullIntegral { get; set; }

        /// <summary>
        /// DateTime.MinValue when unset: open at that end.
        /// </summary>
        public DateTime EffectiveDate { get; set; }

        public DateTime ExpirationDate { get; set; }
    }
}
