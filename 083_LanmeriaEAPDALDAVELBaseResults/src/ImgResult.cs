/*
 * Copies an HtmlImage's source URL; the base class adds Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class ImgResult : ControlResult<HtmlImage>
    {
        public string Src { get; set; }

        public override void Convert(HtmlImage control)
        {
            this.Src = control.Src;
        }
    }
}
