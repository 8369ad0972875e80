/*
 * Copies an HtmlForm's target into Target; the base class adds Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class FormResult : ControlResult<HtmlForm>
    {
        public string Target { get; set; }

        public override void Convert(HtmlForm control)
        {
            this.Target = control.Target;
        }
    }
}
