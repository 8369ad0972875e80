using System;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A points rule row of a member type: the points an amount spent on an item (class, brand) earns.
    /// </summary>
    [Serializable]
    public class IntegralDTO : DTO
    {
        /// <summary>
        /// 积分
        /// </summary>
        public decimal Integral { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem Brand { get; set; }
    }
}
