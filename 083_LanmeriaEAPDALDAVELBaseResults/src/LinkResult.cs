/*
 * Copies an HtmlLink's href; the base class adds the shared fields.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class LinkResult : ControlResult<HtmlLink>
    {
        public string Href { get; set; }

        public override void Convert(HtmlLink control)
        {
            this.Href = control.Href;
        }
    }
}
