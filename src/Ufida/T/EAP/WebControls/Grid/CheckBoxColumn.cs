using Lanmeria.EAP.TSystem.Web.UI;
using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// A grid column of yes/no values. Written in the cell, it is a check box, ticked when the
    /// row's Value is "true"; a read-only one cannot be changed, a disabled one is greyed.
    /// With HiddenNullValue, a cell without a value (Value empty) shows no check box.
    /// </summary>
    public class CheckBoxColumn : SmartGridColumn
    {
        public CheckBoxColumn()
        {
        }

        public CheckBoxColumn(string columnName, string headerText)
            : base(columnName, headerText)
        {
        }

        public bool HiddenNullValue { get; set; }

        /// <summary>
        /// The client function called when a cell's check box is clicked.
        /// </summary>
        public string OnClientClick { get; set; }

        public override void Render(HtmlTextWriter output)
        {
            if (this.HiddenNullValue && string.IsNullOrEmpty(this.Value))
            {
                return;
            }
            output.Write("<input type=\"checkbox\""
                + (this.Value == "true" ? " checked=\"checked\"" : string.Empty)
                + (this.ReadOnly ? " onclick=\"return false;\"" : string.Empty)
                + (this.Disabled ? " disabled=\"disabled\"" : string.Empty)
                + " />");
        }
    }
}
