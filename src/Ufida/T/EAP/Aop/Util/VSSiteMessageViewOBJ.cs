using System;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// A web site of a tenant, as the MRU lists it.
    /// </summary>
    [Serializable]
    public class VSSiteMessageViewOBJ
    {
        public string SiteId { get; set; }
        public string Domain { get; set; }
        public string Ip { get; set; }
        public string HOSTPORT { get; set; }
        public string Tenantid { get; set; }
    }
}
