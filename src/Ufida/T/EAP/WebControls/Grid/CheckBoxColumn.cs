using Lanmeria.EAP.TSystem.Web.UI;
using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// A grid column of yes/no values. Written in the cell, it is a check box, ticked when the
    /// row's Value is "true"; a read-only one cannot be changed, a disabled one is greyed.
    /// </summary>
    public class CheckBoxColumn : SmartGridColumn
    {
        public override void Render(HtmlTextWriter output)
        {
            output.Write("<input type=\"checkbox\""
                + (this.Value == "true" ? " checked=\"checked\"" : string.Empty)
                + (this.ReadOnly ? " onclick=\"return false;\"" : string.Empty)
                + (this.Disabled ? " disabled=\"disabled\"" : string.Empty)
                + " />");
        }
    }
}
