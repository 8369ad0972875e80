using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A per-use card opening of a member: the project (or package) bought and the times and amount opened.
    /// </summary>
    [Serializable]
    public class TimesCardOpenDTO : DTO
    {
        public object IdMember { get; set; }

        public object IdServiceProject { get; set; }

        public object IdServiceProjectPackage { get; set; }

        /// <summary>
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime EffectDate { get; set; }

        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// 开卡次数; none under time control.
        /// </summary>
        public decimal? OpenTimes { get; set; }

        public decimal? OpenAmount { get; set; }
    }
}
