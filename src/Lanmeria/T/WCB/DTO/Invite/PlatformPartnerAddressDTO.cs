using System;

namespace Lanmeria.T.WCB.DTO.Invite
{
    /// <summary>
    /// A contact of an invited partner: the invitation goes to the mobile.
    /// </summary>
    [Serializable]
    public class PlatformPartnerAddressDTO
    {
        public string FullName { get; set; }

        public string Mobile { get; set; }
    }
}
