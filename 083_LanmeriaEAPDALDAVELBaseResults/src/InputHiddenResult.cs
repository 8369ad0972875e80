/*
 * Copies an HtmlInputHidden's value; the base class adds Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class InputHiddenResult : ControlResult<HtmlInputHidden>
    {
        public string Value { get; set; }
        public override void Convert(HtmlInputHidden control)
        {
            this.Value = control.Value;
        }
    }
}
