using System;
using System.Collections.Generic;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// The mapping of a local user (UserType 0) or person (UserType 1) to a cloud user: its token,
    /// app and bind state. Each property set is listed in ChangedPropertys, so an update writes
    /// only the columns that changed.
    /// </summary>
    [Serializable]
    public class CloudUserAppDTO
    {
        private int id;
        private string tUserId;
        private string encryToken;
        private CloudAppAuthStateEnum authStateEnum;
        private CloudAppEnum cloudAppEnum;
        private string cloudUserId;
        private string cloudUserName;
        private int userType;
        private DateTime updated;
        private List<string> changedPropertys = new List<string>();

        public int Id
        {
            get { return id; }
            set { id = value; Changed("Id"); }
        }

        public string TUserId
        {
            get { return tUserId; }
            set { tUserId = value; Changed("TUserId"); }
        }

        public string EncryToken
        {
            get { return encryToken; }
            set { encryToken = value; Changed("EncryToken"); }
        }

        public CloudAppAuthStateEnum AuthStateEnum
        {
            get { return authStateEnum; }
            set { authStateEnum = value; Changed("AuthStateEnum"); }
        }

        public CloudAppEnum CloudAppEnum
        {
            get { return cloudAppEnum; }
            set { cloudAppEnum = value; Changed("CloudAppEnum"); }
        }

        public string CloudUserId
        {
            get { return cloudUserId; }
            set { cloudUserId = value; Changed("CloudUserId"); }
        }

        public string CloudUserName
        {
            get { return cloudUserName; }
            set { cloudUserName = value; Changed("CloudUserName"); }
        }

        public int UserType
        {
            get { return userType; }
            set { userType = value; Changed("UserType"); }
        }

        public DateTime Updated
        {
            get { return updated; }
            set { updated = value; Changed("Updated"); }
        }

        /// <summary>
        /// The bind state as the collaboration app names it: the same value as AuthStateEnum.
        /// </summary>
        public CloudBindStateEnum BindState
        {
            get { return (CloudBindStateEnum)(int)AuthStateEnum; }
            set { AuthStateEnum = (CloudAppAuthStateEnum)(int)value; }
        }

        /// <summary>
        /// The cloud user's access token, the token the mapping keeps (EncryToken).
        /// </summary>
        public string CloudAccessToken
        {
            get { return EncryToken; }
            set { EncryToken = value; }
        }

        /// <summary>
        /// The person bound (UserType 1), when the mapping is a person's.
        /// </summary>
        public string PersonId { get; set; }

        /// <summary>
        /// The data source (account) the mapping belongs to.
        /// </summary>
        public string DataSource { get; set; }

        public int HostId { get; set; }

        public bool Synced { get; set; }

        public string DeskSyncedFlag { get; set; }

        public bool IsAdministrator { get; set; }

        /// <summary>
        /// When the access token expires, in seconds since 1970-01-01 (UTC).
        /// </summary>
        public long TokenExpiredTime { get; set; }

        public string Identify { get; set; }

        /// <summary>
        /// The EAP token made from the cloud user and its access token.
        /// </summary>
        public string EncryptedEAPAccessToken { get; set; }

        /// <summary>
        /// The names of the properties set since the list was last cleared.
        /// </summary>
        public List<string> ChangedPropertys
        {
            get { return changedPropertys; }
        }

        private void Changed(string name)
        {
            if (!changedPropertys.Contains(name))
            {
                changedPropertys.Add(name);
            }
        }
    }
}
