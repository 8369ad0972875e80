using System;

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
    }
}
