using System;

namespace Ufida.T.EAP.Privilege
{
    /// <summary>
    /// 用户（或用户组）：账套管理员、看板用户等。
    /// </summary>
    [Serializable]
    public class UserDTO : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// The marketing organisation the user works in ("1" for the head office).
        /// </summary>
        public object IdMarketingOrgan { get; set; }

        public Ufida.T.AA.DTO.MarketingOrganDTO MarketingOrganDTO { get; set; }

        /// <summary>
        /// 是否总部（角色）
        /// </summary>
        public bool IsHeadQuarters { get; set; }
    }
}
