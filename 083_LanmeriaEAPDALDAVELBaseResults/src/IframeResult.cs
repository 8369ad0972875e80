/*
 * Holds only the base fields for an HtmlIframe, since Convert copies nothing more.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class IframeResult : ControlResult<HtmlIframe>
    {
        public override void Convert(HtmlIframe control)
        {
        }
    }
}
