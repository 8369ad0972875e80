using System.Configuration;
using Ufida.T.EAP.App;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The values of the single sign-on (appSettings) and of the app the portal was opened from.
    /// </summary>
    public class GlobalValues
    {
        private static readonly GlobalValues instance = new GlobalValues();

        public static GlobalValues Instance
        {
            get { return instance; }
        }

        public static string AppFrom
        {
            get { return AppSys.Instance.FromApp; }
        }

        public static string TokenServerUri
        {
            get { return ConfigurationManager.AppSettings["SSOTokenServerUri"]; }
        }

        /// <summary>
        /// The name of the function or version code (appSettings "AppFunName:" + code); the code
        /// itself without one.
        /// </summary>
        public static string GetAppFunName(string code)
        {
            return ConfigurationManager.AppSettings["AppFunName:" + code] ?? code;
        }

        public string SSOSAddressPort { get { return ConfigurationManager.AppSettings["SSOSAddressPort"]; } }
        public string SSOServiceAddr { get { return ConfigurationManager.AppSettings["SSOServiceAddr"]; } }
        public string SSOServicePort { get { return ConfigurationManager.AppSettings["SSOServicePort"]; } }
        public string SSOAuthorizeOp { get { return ConfigurationManager.AppSettings["SSOAuthorizeOp"]; } }
    }
}
