using Lanmeria.EAP.TSystem.Web.UI;
using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// A grid column of links. Written in the cell, a cell with a value is a link showing LinkText
    /// (the value when none is set) whose click calls the client function OnClientClick with the
    /// link; a cell without a value shows nothing.
    /// </summary>
    public class LinkColumn : SmartGridColumn
    {
        public LinkColumn()
            : this(null, null)
        {
        }

        public LinkColumn(string columnName, string headerText)
            : base(columnName, headerText)
        {
            this.EditMode = EditMode.Embedding;
        }

        public string OnClientClick { get; set; }

        public string LinkText { get; set; }

        public override void Render(HtmlTextWriter output)
        {
            if (string.IsNullOrEmpty(this.Value))
            {
                return;
            }
            output.Write("<a href=\"javascript:void(0);\" onclick=\"" + this.OnClientClick + "(this);\">"
                + System.Web.HttpUtility.HtmlEncode(string.IsNullOrEmpty(this.LinkText) ? this.Value : this.LinkText) + "</a>");
        }
    }
}
