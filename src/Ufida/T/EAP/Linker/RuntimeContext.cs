using Ufida.T.CloudAuthentication.Interface.Common;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Linker
{
    /// <summary>
    /// 运行时上下文: the account, tenant and user of the current call, and the user as the cloud
    /// knows it, from the signed-in user.
    /// </summary>
    public class RuntimeContext
    {
        private readonly UserInfo user;

        public RuntimeContext(UserInfo user)
        {
            this.user = user ?? new UserInfo();
            CloudRealContext = new CloudContext
            {
                UserIdentifier = new CloudUserIdentifier { YYID = this.user.CloudUserId },
                UserTimestamp = this.user.TimeStamp
            };
            // A tenant whose users belong to cloud organisations is one of several groups.
            TenantRealContext = string.IsNullOrEmpty(this.user.OrgId) ? new TenantContext() : new MultiGroupTenantContext();
        }

        public string AccountId
        {
            get { return user.AccountId; }
        }

        public string TenantId
        {
            get { return user.TenantId; }
        }

        public string UserId
        {
            get { return user.UserID; }
        }

        public CloudContext CloudRealContext { get; private set; }

        public TenantContext TenantRealContext { get; private set; }

        /// <summary>
        /// The current user on the cloud: its code is its user name.
        /// </summary>
        public CloudUserDTO GetCloudUserInfo()
        {
            return new CloudUserDTO { UserCode = user.UserName };
        }

        /// <summary>
        /// The user on the cloud: its identifier and the timestamp and signature the cloud gave it
        /// at sign-in (the sign-in stand-in gives no signature).
        /// </summary>
        public class CloudContext
        {
            public CloudUserIdentifier UserIdentifier { get; set; }

            public string UserTimestamp { get; set; }

            public string UserSignature { get; set; }
        }

        public class CloudUserIdentifier
        {
            /// <summary>
            /// The user's id on the cloud.
            /// </summary>
            public string YYID { get; set; }
        }

        /// <summary>
        /// The tenant of the account.
        /// </summary>
        public class TenantContext
        {
        }

        /// <summary>
        /// A tenant of several group organisations (多组织).
        /// </summary>
        public class MultiGroupTenantContext : TenantContext
        {
        }
    }
}
