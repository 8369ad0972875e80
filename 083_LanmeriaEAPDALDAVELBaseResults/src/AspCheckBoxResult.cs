/*
 * Copies a CheckBox's tooltip, checked state, caption and enabled flag into plain properties;
 * Convert runs after the base class has filled Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspCheckBoxResult : ControlResult<CheckBox>
    {
        public string ToolTip { get; set; }
        public bool Checked { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; }

        public override void Convert(CheckBox control)
        {
            this.ToolTip = control.ToolTip;
            this.Checked = control.Checked;
            this.Text = control.Text;
            this.Enabled = control.Enabled;
        }
    }
}
