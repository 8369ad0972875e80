using System;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Portal.Interface
{
    /// <summary>
    /// The signed-in user as the portal sees it: the user, account and tenant of the session, and
    /// the cloud identity that the sign-in keeps in the session (none without a cloud sign-in).
    /// </summary>
    public static class LoginUserInfo
    {
        public static string UserId
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.UserID; }
        }

        public static string Account
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.DataSource; }
        }

        public static string TenantId
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.Tenant; }
        }

        public static string AuthCode
        {
            get { return Get("AuthCode") as string; }
        }

        public static string Identify
        {
            get { return Get("Identify") as string; }
        }

        public static string ProductSN
        {
            get { return Get("ProductSN") as string; }
        }

        public static string UpCRMAuthCode
        {
            get { return Get("UpCRMAuthCode") as string; }
        }

        public static string UpCRMProductSN
        {
            get { return Get("UpCRMProductSN") as string; }
        }

        public static DigitalSignInfo DigitalSignInfo
        {
            get { return Get("DigitalSignInfo") as DigitalSignInfo ?? new DigitalSignInfo(); }
        }

        /// <summary>
        /// The date the cloud subscription of the account expires; null until it is known.
        /// </summary>
        public static DateTime? CloudValidateExpireDate
        {
            get { return Get("CloudValidateExpireDate") as DateTime?; }
            set { Set("CloudValidateExpireDate", value); }
        }

        private static object Get(string key)
        {
            ISession session = TPContext.Current.Session;
            return session == null ? null : session[key];
        }

        private static void Set(string key, object value)
        {
            ISession session = TPContext.Current.Session;
            if (session != null)
            {
                session[key] = value;
            }
        }
    }
}
