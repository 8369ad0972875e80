using System.Configuration;

namespace Ufida.T.EAP.Portal.UIP
{
    public class BasePrivilege
    {
        /// <summary>
        /// The auth codes the portal checks (appSettings PortalAuthCodes, separated by ',').
        /// </summary>
        public string[] GetPortalAuthCode()
        {
            string codes = ConfigurationManager.AppSettings["PortalAuthCodes"];
            return string.IsNullOrEmpty(codes) ? new string[0] : codes.Split(',');
        }
    }
}
