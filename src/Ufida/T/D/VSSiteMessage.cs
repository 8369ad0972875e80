using System;

namespace Ufida.T.D
{
    /// <summary>
    /// A web site of a tenant.
    /// </summary>
    [Serializable]
    public class VSSiteMessage
    {
        public string SiteId { get; set; }
        public string Domain { get; set; }
        public string Ip { get; set; }
        public string HOSTPORT { get; set; }
        public string Tenantid { get; set; }
    }
}
