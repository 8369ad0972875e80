/*
 * Copies a Literal's text; the base class adds the shared Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspLiteralResult : ControlResult<Literal>
    {
        public string Text { get; set; }
        public override void Convert(Literal control)
        {
            this.Text = control.Text;
        }
    }
}
