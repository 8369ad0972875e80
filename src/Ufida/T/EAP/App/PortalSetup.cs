using System.Configuration;

namespace Ufida.T.EAP.App
{
    /// <summary>
    /// The portal's setup values (appSettings).
    /// </summary>
    public static class PortalSetup
    {
        /// <summary>
        /// The Xplus setup entries (appSettings XplusSetup, separated by ','); null without it.
        /// </summary>
        public static object[] GetXplusSetUp
        {
            get
            {
                string value = ConfigurationManager.AppSettings["XplusSetup"];
                return string.IsNullOrEmpty(value) ? null : value.Split(',');
            }
        }

        public static string GetCloudFunApiUrl
        {
            get { return ConfigurationManager.AppSettings["CloudFunApiUrl"]; }
        }
    }
}
