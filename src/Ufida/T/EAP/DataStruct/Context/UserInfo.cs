using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The signed-in user.
    /// </summary>
    [Serializable]
    public class UserInfo : IUser
    {
        public string UserID { get; set; }

        /// <summary>
        /// The user's record id.
        /// </summary>
        public object ID { get; set; }

        /// <summary>
        /// The state of the account's cloud apps (1: opened).
        /// </summary>
        public int OpenCloudAppState { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// The name of the person the user is.
        /// </summary>
        public string PersonName { get; set; }

        /// <summary>
        /// The user's type, as the pages show it.
        /// </summary>
        public string UserType { get; set; }

        /// <summary>
        /// The business date the user signed in with.
        /// </summary>
        public DateTime LoginDate { get; set; }

        public string SessionID { get; set; }

        public bool IsLogin { get; set; }

        /// <summary>
        /// Whether the user is an account administrator (may manage the account's users).
        /// </summary>
        public bool IsAccountAdmin { get; set; }

        /// <summary>
        /// Whether the user is the system administrator (admin).
        /// </summary>
        public bool IsAdmin { get; set; }

        /// <summary>
        /// The name of the account (账套名称) the user is signed in to.
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// The type of the account the user is signed in to.
        /// </summary>
        public string AccountType { get; set; }

        /// <summary>
        /// Whether the account synchronises with the CIA system (its users may sign in by name).
        /// </summary>
        public bool SyncCIA { get; set; }

        /// <summary>
        /// The account (data source) the user works in.
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// The account's number (账套号), e.g. "001".
        /// </summary>
        public string AccountNum { get; set; }

        /// <summary>
        /// The account's id in the system database.
        /// </summary>
        public string AccountID { get; set; }

        /// <summary>
        /// The account's id on the cloud (its tenant), as the licence service names it.
        /// </summary>
        public string AccountTrueID { get; set; }

        /// <summary>
        /// The cloud organisation of the account.
        /// </summary>
        public string OrgId { get; set; }

        public string Tenant { get; set; }

        /// <summary>
        /// The tenant of a cloud-licensed account; empty for an account licensed on site.
        /// </summary>
        public string TenantId { get; set; }

        public string ActionURL { get; set; }

        public string AuthCenterUrl { get; set; }

        public string Language { get; set; }

        public string AccessToken { get; set; }

        /// <summary>
        /// The user's id on the cloud; empty when the user is no cloud user.
        /// </summary>
        public string CloudUserId { get; set; }

        public string ExtendParam { get; set; }

        public string Reloginurl { get; set; }

        public int Timeout { get; set; }

        public string UserGroupID { get; set; }

        public string UserGroupName { get; set; }

        public object TraceInfo { get; set; }

        /// <summary>
        /// Whether the period of the login date is closed (结账): its data may then only be read.
        /// </summary>
        public bool IsPeriodOver { get; set; }

        /// <summary>
        /// 会计年度 of the login date.
        /// </summary>
        public int AccountantYear { get; set; }

        /// <summary>
        /// The multi-company card the account set is on.
        /// </summary>
        public string CardNo { get; set; }

        /// <summary>
        /// The product version the user's account runs under.
        /// </summary>
        public VersionTypeEnum VersionType { get; set; }

        /// <summary>
        /// Whether the user is one: it has an id.
        /// </summary>
        public bool IsValid
        {
            get { return !string.IsNullOrEmpty(UserID); }
        }

        /// <summary>
        /// Data centre, account, status and version of the user as an open-API call carries them.
        /// </summary>
        public string DC { get; set; }

        public string AccountId { get; set; }

        public string Password { get; set; }

        public string Sts { get; set; }

        public string UserInfoVersion { get; set; }

        public string TimeStamp { get; set; }

        public string Nonce { get; set; }

        public long IdleTimeMs { get; set; }

        public string UserGeo { get; set; }

        /// <summary>
        /// Comma-separated cache keys that hold copies of this user.
        /// </summary>
        public string CacheKeys { get; set; }
    }
}
