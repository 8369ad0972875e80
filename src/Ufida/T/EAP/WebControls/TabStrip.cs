using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A strip of tabs that switches the page views of a MultiPage (MultiPageID): clicking a tab
    /// selects it, shows its page view, hides the others and calls the script handler named by
    /// OnClientTabSelected with the strip and the tab.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class TabStrip : WebControl
    {
        private const string SelectScript =
            "function EapTabStrip_Select(tab){var strip=tab.parentNode,tabs=strip.childNodes,page=document.getElementById(strip.getAttribute('multiPageID')),"
            + "views=page?page.children:[],n=0;for(var i=0;i<tabs.length;i++){var t=tabs[i];if(t.nodeType!=1)continue;var on=t==tab,"
            + "v=t.getAttribute('pageViewID')?document.getElementById(t.getAttribute('pageViewID')):views[n];t.className=on?'tab selected':'tab';"
            + "if(v)v.style.display=on?'':'none';n++;}var h=strip.getAttribute('onClientTabSelected');if(h&&window[h])window[h](strip,tab);}";

        private readonly TabCollection tabs;

        public TabStrip()
            : base(HtmlTextWriterTag.Div)
        {
            tabs = new TabCollection(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TabCollection Tabs
        {
            get { return tabs; }
        }

        public string MultiPageID { get; set; }

        public int SelectedIndex { get; set; }

        public string Skin { get; set; }

        public TabStripAlign Align { get; set; }

        /// <summary>
        /// The script function called when a tab is clicked.
        /// </summary>
        public string OnClientTabSelected { get; set; }

        /// <summary>
        /// The tab shown selected: the first marked Selected, else the one at SelectedIndex; null
        /// when there is none.
        /// </summary>
        public Tab SelectedTab
        {
            get { return tabs.FirstOrDefault(t => t.Selected) ?? (SelectedIndex >= 0 && SelectedIndex < tabs.Count ? tabs[SelectedIndex] : null); }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.RegisterClientScriptBlock(typeof(TabStrip), "select", SelectScript, true);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            Control multiPage = string.IsNullOrEmpty(MultiPageID) || NamingContainer == null ? null : NamingContainer.FindControl(MultiPageID);
            writer.AddAttribute("multiPageID", multiPage == null ? MultiPageID ?? string.Empty : multiPage.ClientID);
            if (!string.IsNullOrEmpty(OnClientTabSelected))
            {
                writer.AddAttribute("onClientTabSelected", OnClientTabSelected);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Tab selected = SelectedTab;
            foreach (Tab tab in tabs)
            {
                tab.CssClass = tab == selected ? "tab selected" : "tab";
                tab.Attributes["onclick"] = "EapTabStrip_Select(this)";
                if (tab.PageView != null)
                {
                    tab.Attributes["pageViewID"] = tab.PageView.ClientID;
                }
                tab.RenderControl(writer);
            }
        }
    }
}
