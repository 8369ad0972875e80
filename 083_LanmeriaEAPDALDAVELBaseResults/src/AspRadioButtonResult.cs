/*
 * Copies a RadioButton's caption, enabled flag, checked state and group name; the base class adds
 * Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspRadioButtonResult : ControlResult<RadioButton>
    {
        public string Text { get; set; }
        public bool Enabled { get; set; }
        public bool Checked { get; set; }
        public string GroupName { get; set; }
        public override void Convert(RadioButton control)
        {
            this.Text = control.Text;
            this.Enabled = control.Enabled;
            this.Checked = control.Checked;
            this.GroupName = control.GroupName;
        }
    }
}
