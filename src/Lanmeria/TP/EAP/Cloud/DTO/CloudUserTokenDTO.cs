using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The token of a cloud user, as given when a cloud organisation is created.
    /// </summary>
    [Serializable]
    public class CloudUserTokenDTO
    {
        public string cloudUserId { get; set; }

        public string cloudUserName { get; set; }

        public string cloudAccessToken { get; set; }

        /// <summary>
        /// The cloud user id and access token under the names the pages read them by.
        /// </summary>
        public string CloudUserId
        {
            get { return cloudUserId; }
            set { cloudUserId = value; }
        }

        public string AccessToken
        {
            get { return cloudAccessToken; }
            set { cloudAccessToken = value; }
        }

        /// <summary>
        /// When the token expires, in seconds since 1970-01-01 (UTC).
        /// </summary>
        public long expiredTime { get; set; }

        public bool isAdministrator { get; set; }

        /// <summary>
        /// The state of the cloud organisation the user is in.
        /// </summary>
        public CloudAppStateEnum state { get; set; }
    }
}
