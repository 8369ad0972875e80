/*
 * Copies a LinkButton's postback URL and client click script; the base class adds the shared Id,
 * Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspLinkButtonResult : ControlResult<LinkButton>
    {
        public string PostBackUrl { get; set; }

        public string OnClientClick { get; set; }

        public override void Convert(LinkButton control)
        {
            this.PostBackUrl = control.PostBackUrl;
            this.OnClientClick = control.OnClientClick;
        }
    }
}
