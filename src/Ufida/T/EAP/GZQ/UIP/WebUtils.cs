using System.Configuration;
using System.Web;

namespace Ufida.T.EAP.GZQ.UIP
{
    /// <summary>
    /// The addresses of the cloud web applications the portal links to (appSettings).
    /// </summary>
    public static class WebUtils
    {
        public static string BANK_LINKER_URL { get { return ConfigurationManager.AppSettings["BankLinkerUrl"]; } }
        public static string IUAP_EAP_PORTAL_PATH { get { return ConfigurationManager.AppSettings["IuapEapPortalPath"]; } }
        public static string NORTHGATE_URI { get { return ConfigurationManager.AppSettings["NorthgateUri"]; } }
        public static string PAGEGATE_URI { get { return ConfigurationManager.AppSettings["PagegateUri"]; } }
        public static string TP_RetailBillMeta_Uri { get { return ConfigurationManager.AppSettings["RetailBillMetaUri"]; } }

        public static string Portal_Saas_Uri
        {
            get { return ConfigurationManager.AppSettings["PortalSaasUri"]; }
        }

        /// <summary>
        /// Portal_Saas_Uri URL-encoded.
        /// </summary>
        public static string Portal_Saas_Uri_Encode
        {
            get { return Portal_Saas_Uri == null ? null : HttpUtility.UrlEncode(Portal_Saas_Uri); }
        }
    }
}
