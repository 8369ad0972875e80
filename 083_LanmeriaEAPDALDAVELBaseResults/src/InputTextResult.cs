/*
 * Copies an HtmlInputText's value, disabled flag and maximum length into plain properties, through
 * the shared base InjectFrom pipeline.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class InputTextResult : ControlResult<HtmlInputText>
    {
        public string Value { get; set; }
        public int MaxLength { get; set; }
        public bool Disabled { get; set; }

        public override void Convert(HtmlInputText control)
        {
            this.Value = control.Value;
            this.Disabled = control.Disabled;
            this.MaxLength = control.MaxLength;
        }
    }
}
