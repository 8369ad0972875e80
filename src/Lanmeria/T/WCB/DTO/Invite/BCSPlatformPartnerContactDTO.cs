using System;

namespace Lanmeria.T.WCB.DTO.Invite
{
    /// <summary>
    /// One contact of a partner on the collaboration platform, as an invitation is cancelled for.
    /// </summary>
    [Serializable]
    public class BCSPlatformPartnerContactDTO
    {
        /// <summary>
        /// The partner's id in the account.
        /// </summary>
        public int Id { get; set; }

        public string Code { get; set; }

        public string FullName { get; set; }

        public string Mobile { get; set; }
    }
}
