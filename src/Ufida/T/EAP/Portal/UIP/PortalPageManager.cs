using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Data;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The menus of the retail shop (read from its menu file, with those its users made) and the
    /// pages the portal opens.
    /// </summary>
    public class PortalPageManager
    {
        private List<CCMenu> rootMenus = new List<CCMenu>();

        /// <summary>
        /// Loads the shop's root menus.
        /// </summary>
        public List<CCMenu> getRootMenus()
        {
            rootMenus = PortalServer.Instance.GetRootMenus() ?? new List<CCMenu>();
            return rootMenus;
        }

        /// <summary>
        /// The menus of the menu file: one a node (its attributes menuNo, code, menuCode,
        /// parentMenuCode, text, url), "{tenant}" in a URL standing for the tenant's domain.
        /// </summary>
        public List<CCMenu> getChildMenus(XmlDocument menuFile, string tenantName)
        {
            List<CCMenu> menus = new List<CCMenu>();
            foreach (XmlElement node in menuFile.SelectNodes("//node"))
            {
                menus.Add(new CCMenu
                {
                    menuNo = node.GetAttribute("menuNo"),
                    code = node.GetAttribute("code"),
                    menuCode = node.GetAttribute("menuCode"),
                    parentMenuCode = node.GetAttribute("parentMenuCode"),
                    text = node.GetAttribute("text"),
                    url = node.GetAttribute("url").Replace("{tenant}", tenantName ?? "")
                });
            }
            return menus;
        }

        /// <summary>
        /// Adds the menus the shop's users made (under the root menus loaded) to the menus.
        /// </summary>
        public void getUserMenus(List<CCMenu> menus, UFTable menuData)
        {
            foreach (CCMenu menu in PortalServer.Instance.GetUserCCMenus() ?? new List<CCMenu>())
            {
                if (!menus.Exists(m => m.menuNo == menu.menuNo))
                {
                    menus.Add(menu);
                }
            }
        }

        /// <summary>
        /// The menus as a table: MenuNo, MenuCode, MenuName, Url, ParentMenuCode.
        /// </summary>
        public UFTable getCCMenus(List<CCMenu> menus)
        {
            DataTable table = new DataTable("CCMenu");
            foreach (string column in new[] { "MenuNo", "MenuCode", "MenuName", "Url", "ParentMenuCode" })
            {
                table.Columns.Add(column, typeof(string));
            }
            foreach (CCMenu menu in menus)
            {
                table.Rows.Add(menu.menuNo, menu.menuCode, menu.text, menu.url, menu.parentMenuCode);
            }
            return new UFTable(table);
        }

        /// <summary>
        /// The pages (PortalPageBean) the portal can open.
        /// </summary>
        public IList GetBean()
        {
            return PortalServer.Instance.GetPortalPageBeans() ?? new List<PortalPageBean>();
        }
    }
}
