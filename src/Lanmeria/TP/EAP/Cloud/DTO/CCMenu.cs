using System;

namespace Lanmeria.TP.EAP.Cloud.DTO
{
    /// <summary>
    /// A menu of the retail shop (ISMRetailService.GetRetailMenu).
    /// </summary>
    [Serializable]
    public class CCMenu
    {
        public string menuNo { get; set; }

        public string code { get; set; }

        public string menuCode { get; set; }

        public string parentMenuCode { get; set; }

        public string text { get; set; }

        public string url { get; set; }

        /// <summary>
        /// The user who created the menu; null for the shop's own menus.
        /// </summary>
        public string menuUserId { get; set; }
    }
}
