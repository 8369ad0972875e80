using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A storage rule row of a member type: the discount a stored amount earns in its period.
    /// </summary>
    [Serializable]
    public class StorageRuleDTO : DTO
    {
        /// <summary>
        /// 储值满额
        /// </summary>
        public decimal FullAmount { get; set; }

        /// <summary>
        /// 储值类型 (2099 一次性, 2100 累计)
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem StorageType { get; set; }

        /// <summary>
        /// DateTime.MinValue when unset: open at that end.
        /// </summary>
        public DateTime EffectiveDate { get; set; }

        public DateTime ExpirationDate { get; set; }
    }
}
