using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// A menu the partner mall opens to the tenant.
    /// </summary>
    [Serializable]
    public class LinkMenuItem
    {
        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The group the menu goes in; 0 or less for the root.
        /// </summary>
        public int Sort { get; set; }

        public string Url { get; set; }
    }
}
