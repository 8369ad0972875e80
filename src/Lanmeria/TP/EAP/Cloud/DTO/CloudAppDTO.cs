using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The account's cloud organisation: its id, key, name, unique code, state and the time it
    /// was last updated.
    /// </summary>
    [Serializable]
    public class CloudAppDTO
    {
        public string OrgId { get; set; }

        public string OrgKey { get; set; }

        public string OrgName { get; set; }

        public string OrgUniqueCode { get; set; }

        public CloudAppStateEnum StateEnum { get; set; }

        public DateTime LastUpdateTime { get; set; }

        /// <summary>
        /// The state as its stored number ("0" not authorised, "1" switching, "2" in use): the
        /// same value as StateEnum.
        /// </summary>
        public string State
        {
            get { return ((int)StateEnum).ToString(); }
            set { StateEnum = string.IsNullOrEmpty(value) ? CloudAppStateEnum.NoAuth : (CloudAppStateEnum)int.Parse(value); }
        }

        /// <summary>
        /// When the organisation was last synchronised with the cloud, as text.
        /// </summary>
        public string LastSyncTime { get; set; }

        /// <summary>
        /// A copy, so that a cached DTO is not changed through the one handed out.
        /// </summary>
        public static CloudAppDTO Clone(CloudAppDTO dto)
        {
            return (CloudAppDTO)dto.MemberwiseClone();
        }
    }
}
