/*
 * Holds only the base fields for an HtmlGenericControl, since Convert copies nothing more.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class LiResult : ControlResult<HtmlGenericControl>
    {
        public override void Convert(HtmlGenericControl control)
        {
        }
    }
}
