/*
 * Copies an HtmlAnchor's inner text into InnerText; the base class fills the shared Id, Visible,
 * Attributes and Style first.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AResult : ControlResult<HtmlAnchor>
    {
        public string InnerText { get; set; }
        public override void Convert(HtmlAnchor control)
        {
            InnerText = control.InnerText;
        }
    }
}
