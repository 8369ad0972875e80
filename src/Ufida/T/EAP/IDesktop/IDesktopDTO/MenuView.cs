using System;
using System.Collections.Generic;

namespace Ufida.T.EAP.IDesktop.IDesktopDTO
{
    /// <summary>
    /// A menu of the portal as the browser shows it.
    /// </summary>
    [Serializable]
    public class MenuView
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string SrcCode { get; set; }

        public string Name { get; set; }

        public string CustomName { get; set; }

        /// <summary>
        /// "1" when the user customised the menu.
        /// </summary>
        public string IsCustomed { get; set; }

        public string Url { get; set; }

        public string SupCode { get; set; }

        public string ParentCode { get; set; }

        /// <summary>
        /// Whether the menu's children are the entries whose ParentCode is its Id.
        /// </summary>
        public bool HasParent { get; set; }

        public bool IsSub { get; set; }

        public bool IsTop { get; set; }

        public int Index { get; set; }

        public string OrderNum { get; set; }

        public int UserLevel { get; set; }

        public List<MenuView> SubMenus { get; set; }
    }
}
