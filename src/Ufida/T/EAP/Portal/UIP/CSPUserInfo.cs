using System;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The cloud user the session signed in as (session "CSPUserInfo").
    /// </summary>
    [Serializable]
    public class CSPUserInfo
    {
        public string AccountCode { get; set; }

        public string OrgCode { get; set; }
    }
}
