using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The cloud organisation of an account as the account keeps it: the organisation, its name,
    /// unique code and state (its number), and when it was last synchronised.
    /// </summary>
    [Serializable]
    public class AccountInfoDTO
    {
        public string AccountId { get; set; }

        public string SubscriberId { get; set; }

        /// <summary>
        /// Who referred the account, as JSON ({'Id':'…'}).
        /// </summary>
        public string Referee { get; set; }

        public string OrgId { get; set; }

        public string OrgName { get; set; }

        public string OrgUniqueCode { get; set; }

        public string State { get; set; }

        public DateTime? LastSyncTime { get; set; }
    }
}
