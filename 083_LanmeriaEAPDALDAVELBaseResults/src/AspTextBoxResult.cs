/*
 * Copies a TextBox's text, read-only and enabled flags, tooltip and maximum length into plain
 * properties, filled through the base InjectFrom pipeline.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspTextBoxResult : ControlResult<TextBox>
    {
        public string Text { get; set; }
        public bool ReadOnly { get; set; }
        public bool Enabled { get; set; }
        public string ToolTip { get; set; }
        public int MaxLength { get; set; }

        public override void Convert(TextBox control)
        {
            this.Text = control.Text;
            this.ReadOnly = control.ReadOnly;
            this.Enabled = control.Enabled;
            this.ToolTip = control.ToolTip;
            this.MaxLength = control.MaxLength;
        }
    }
}
