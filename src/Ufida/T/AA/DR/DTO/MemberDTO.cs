using System;
using System.Collections.Generic;

namespace Ufida.T.AA.DR.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// The member DTO that IPartnerService.CreateFromMember takes.
    /// </summary>
    [Serializable]
    public class MemberDTO : DTO
    {
        public MemberTypeDTO MemberType { get; set; }

        /// <summary>
        /// 会员卡号
        /// </summary>
        public string CardCode { get; set; }

        /// <summary>
        /// 会员状态 (1635 注销, 1636 使用中, 1637 挂失, 1638)
        /// </summary>
        public Ufida.T.EAP.Domains.EnumItem MemberState { get; set; }

        public object IdmemberType { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Whether the member's card has been written (made).
        /// </summary>
        public bool IsWritedCard { get; set; }

        /// <summary>
        /// The stored balance, encrypted as the service keeps it.
        /// </summary>
        public string BalanceStorage { get; set; }

        /// <summary>
        /// The part of the stored balance that came from points.
        /// </summary>
        public decimal? BalanceInteForStorage { get; set; }

        /// <summary>
        /// 开卡储值
        /// </summary>
        public decimal? OpenStorage { get; set; }

        /// <summary>
        /// 开卡积分
        /// </summary>
        public decimal? OpenIntegral { get; set; }

        public DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// 有效日期; DateTime.MinValue or null when the card does not expire.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        public object IdmarketingOrgan { get; set; }

        public Ufida.T.AA.DTO.MarketingOrganDTO MarketingOrgan { get; set; }

        public object Idstore { get; set; }

        /// <summary>
        /// Whether saving the member creates a partner for it.
        /// </summary>
        public bool IsAutoPartner { get; set; }

        /// <summary>
        /// Whether the member's code may be changed on saving (as on import).
        /// </summary>
        public bool IsModifiedCode { get; set; }

        /// <summary>
        /// The member's id on the U member (marketing) cloud; 0 when not bound.
        /// </summary>
        public int Uid { get; set; }

        public object IdUMemberBinding { get; set; }

        /// <summary>
        /// 会员计次卡
        /// </summary>
        public List<TimesCardDTO> TimesCard { get; set; } = new List<TimesCardDTO>();
    }
}
