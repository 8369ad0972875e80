using System.Configuration;
using System.Web;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The addresses of the cloud service platform.
    /// </summary>
    public static class CSPUrlHelper
    {
        /// <summary>
        /// The cloud login address (appSettings CSPLoginUrl) for the identity.
        /// </summary>
        public static string GetLoginCspUrl(string identify)
        {
            return (ConfigurationManager.AppSettings["CSPLoginUrl"] ?? "") + HttpUtility.UrlEncode(identify ?? "");
        }
    }
}
