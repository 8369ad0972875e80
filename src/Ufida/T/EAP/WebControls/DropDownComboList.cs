using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// The drop-down panel in which the combo boxes that name it (DropDownPanelID) list their
    /// items; the client script fills and shows it.
    /// </summary>
    public class DropDownComboList : WebControl
    {
        public DropDownComboList() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// Whether the panel offers its add button; the client script reads the attribute.
        /// </summary>
        public bool ShowAddButton
        {
            get { return Attributes["ShowAddButton"] != "false"; }
            set { Attributes["ShowAddButton"] = value ? "true" : "false"; }
        }

        /// <summary>
        /// Whether the panel offers its edit button; the client script reads the attribute.
        /// </summary>
        public bool ShowEditButton
        {
            get { return Attributes["ShowEditButton"] != "false"; }
            set { Attributes["ShowEditButton"] = value ? "true" : "false"; }
        }
    }
}
