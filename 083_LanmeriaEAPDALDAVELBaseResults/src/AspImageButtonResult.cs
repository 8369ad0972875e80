/*
 * Copies an ImageButton's tooltip; the base class adds the shared Id, Visible, Attributes and
 * Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspImageButtonResult : ControlResult<ImageButton>
    {
        public string ToolTip { get; set; }

        public override void Convert(ImageButton control)
        {
            this.ToolTip = control.ToolTip;
        }
    }
}
