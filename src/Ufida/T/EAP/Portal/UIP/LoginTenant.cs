using System;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The tenant the session signed in to (session "LoginTenant").
    /// </summary>
    [Serializable]
    public class LoginTenant
    {
        public string TenantId { get; set; }

        public string MenuTenantId { get; set; }

        public string MenuTenantAppRelationId { get; set; }
    }
}
