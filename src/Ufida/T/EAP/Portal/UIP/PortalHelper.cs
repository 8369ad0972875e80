using System;
using System.Collections.Generic;
using Ufida.T.EAP.App;

namespace Ufida.T.EAP.Portal.UIP
{
    public static class PortalHelper
    {
        /// <summary>
        /// Puts the account's organisations (Code, Info, SubInfo, ACT1-3) and the auth code of each
        /// cloud service ("CSP_" + (int)CspType, "" without one) into the result.
        /// </summary>
        public static void GetAccountOrganization(Dictionary<string, object> result)
        {
            Dictionary<string, object> organization = PortalServer.Instance.GetAccountOrganization();
            if (organization != null)
            {
                foreach (KeyValuePair<string, object> entry in organization)
                {
                    result[entry.Key] = entry.Value;
                }
            }
            foreach (CspType type in Enum.GetValues(typeof(CspType)))
            {
                if (!result.ContainsKey("CSP_" + (int)type))
                {
                    result["CSP_" + (int)type] = "";
                }
            }
        }
    }
}
