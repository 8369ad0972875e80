using System;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// A page the portal can open from a menu.
    /// </summary>
    [Serializable]
    public class PortalPageBean
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public int Sort { get; set; }

        public string Url { get; set; }
    }
}
