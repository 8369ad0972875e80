/*
 * Copies an HtmlInputCheckBox's checked state, value and disabled flag into plain properties,
 * through the shared base InjectFrom pipeline.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class InputCheckBoxResult : ControlResult<HtmlInputCheckBox>
    {
        public bool Checked { get; set; }
        public string Value { get; set; }
        public bool Disabled { get; set; }

        public override void Convert(HtmlInputCheckBox control)
        {
            this.Checked = control.Checked;
            this.Value = control.Value;
            this.Disabled = control.Disabled;
        }
    }
}
