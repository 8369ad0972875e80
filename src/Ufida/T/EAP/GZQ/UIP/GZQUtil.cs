using System.Configuration;
using Ufida.T.EAP.App;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Utils;
using Ufida.T.EAP.Utils.SSO;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The work circle (the cloud) as the portal reaches it: the cloud user, its login address,
    /// the cloud functions of the licence and the user's options.
    /// </summary>
    public static class GZQUtil
    {
        public const string OpenToolGuideDataMigration = "OpenToolGuideDataMigration";

        public const string SuperAccountHandleWithDataMigration = "SuperAccountHandleWithDataMigration";

        /// <summary>
        /// "1" when the licence opens the mobile app.
        /// </summary>
        public static string IsStartEMobile
        {
            get { return AppSys.Instance.LicInfo.HasFunction("EMobile") ? "1" : "0"; }
        }

        /// <summary>
        /// Whether queries run on the cloud: only with a cloud product.
        /// </summary>
        public static bool EnableCSPQuery()
        {
            return !string.IsNullOrEmpty(AppSys.Instance.CSPProductSN);
        }

        /// <summary>
        /// Whether the app is only tried: the licence does not open it.
        /// </summary>
        public static bool IsTrialMenu(string app)
        {
            return !AppSys.Instance.LicInfo.HasFunction(app);
        }

        public static int GetNewBoostEditionFlag()
        {
            return AppSys.Instance.LicInfo.Edition;
        }

        /// <summary>
        /// Whether the setting is on ("1" or "true").
        /// </summary>
        public static bool GetBoolConfig(string name)
        {
            string value = ConfigurationManager.AppSettings[name];
            return value == "1" || string.Equals(value, "true", System.StringComparison.OrdinalIgnoreCase);
        }

        public static string GetCspUserIdentify()
        {
            return LoginUserInfo.Identify;
        }

        public static string GetCurLoginAccount()
        {
            return LoginUserInfo.Account;
        }

        public static string GetLoginCspUrl(string identify)
        {
            return CSPUrlHelper.GetLoginCspUrl(identify);
        }

        public static string GetCspUserLoginUrlCore(string identify, string app)
        {
            return CSPUrlHelper.GetLoginCspUrl(identify);
        }

        /// <summary>
        /// The signed-in user's option, or the default when it was never set.
        /// </summary>
        public static string GetOptionInfo(string key, string defaultValue)
        {
            return BusinessHelper.GetService<IUserOption>().GetOptionInfo(key) ?? defaultValue;
        }

        /// <summary>
        /// The single sign-on address of the form with the target appended; null when no token
        /// is given.
        /// </summary>
        public static string SSOGetToken(string target, string form)
        {
            SSOClient client = new SSOClient(true)
            {
                AccountNumber = AppSys.Instance.Account,
                AppCode = form,
                TokenServerUri = GlobalValues.TokenServerUri
            };
            string url = client.SSOApplyToken().autoLoginUrl;
            return url == null ? null : url + target;
        }

        public static void UpdateSmartOptions()
        {
            CloudAccountUserFactory.GetCloudAccountFacade().UpdateSmartOptions();
        }
    }
}
