using System;
using System.Collections.Generic;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A member type (card grade) archive.
    /// </summary>
    [Serializable]
    public class MemberTypeDTO : DTO
    {
        /// <summary>
        /// 储值
        /// </summary>
        public bool IsStorage { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public bool IsIntegral { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        public bool IsDiscount { get; set; }

        public bool IsNeedPwd { get; set; }

        public string InitPassword { get; set; }

        /// <summary>
        /// The points a new member of the type starts with.
        /// </summary>
        public decimal? InitIntegral { get; set; }

        public bool MobilephoneRequired { get; set; }

        /// <summary>
        /// 卡类型 (2225: a card that can be written)
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem CardType { get; set; }

        /// <summary>
        /// How discount and points rules are set: by item class or by brand (PromotionMemberType).
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem DiscountType { get; set; }

        public Ufida.T.EAP.Domains.EnumItem IntegralType { get; set; }

        /// <summary>
        /// The amount a member may overdraw its storage by.
        /// </summary>
        public decimal? CanOverAmount { get; set; }

        public List<StorageRuleDTO> StorageRuleDetails { get; set; } = new List<StorageRuleDTO>();

        public List<IntegralForStorageRuleDTO> IntegralForStorageRuleDetails { get; set; } = new List<IntegralForStorageRuleDTO>();
    }
}
