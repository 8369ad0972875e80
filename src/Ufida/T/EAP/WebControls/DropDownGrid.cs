using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// The drop-down panel in which the reference boxes that name it (DropDownPanelID) list the
    /// archive entries of their reference as a grid; the client script fills and shows it.
    /// </summary>
    public class DropDownGrid : WebControl
    {
        public DropDownGrid() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// All the columns the grid may show ("Field,..."), of the boxes that open it.
        /// </summary>
        public string AllRefDropDownFields { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            RefComboBox.AddSetting(writer, "allrefdropdownfields", AllRefDropDownFields);
        }
    }
}
