/*
 * Copies a HyperLink's display text and target URL; the base class fills Id, Visible, Attributes
 * and Style before Convert runs.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspHyperLinkResult : ControlResult<HyperLink>
    {
        public string Text { get; set; }
        public string NavigateUrl { get; set; }

        public override void Convert(HyperLink control)
        {
            this.Text = control.Text;
            this.NavigateUrl = control.NavigateUrl;
        }
    }
}
