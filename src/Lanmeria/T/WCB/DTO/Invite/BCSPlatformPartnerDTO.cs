using System;
using System.Collections.Generic;

namespace Lanmeria.T.WCB.DTO.Invite
{
    /// <summary>
    /// A partner (往来单位) invited to the collaboration platform, with the contacts that get
    /// the invitation.
    /// </summary>
    [Serializable]
    public class BCSPlatformPartnerDTO
    {
        /// <summary>
        /// The partner's id in the account.
        /// </summary>
        public int Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public List<PlatformPartnerAddressDTO> Contacts { get; set; }
    }
}
