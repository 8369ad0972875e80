/*
 * Copies an HtmlGenericControl's inner text; the base class adds Id, Visible, Attributes and
 * Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class LabelResult : ControlResult<HtmlGenericControl>
    {
        public string InnerText { get; set; }

        public override void Convert(HtmlGenericControl control)
        {
            this.InnerText = control.InnerText;
        }
    }
}
