/*
 * Holds only the base fields for a PlaceHolder, since Convert copies nothing more.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspPlaceHolderResult : ControlResult<PlaceHolder>
    {
        public override void Convert(PlaceHolder control)
        {
        }
    }
}
