/*
 * Copies an Image control's URL; the base class adds the shared Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspImageResult : ControlResult<Image>
    {
        public string ImageUrl { get; set; }

        public override void Convert(Image control)
        {
            this.ImageUrl = control.ImageUrl;
        }
    }
}
