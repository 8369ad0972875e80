/*
 * Copies a Button's client click script, caption, tooltip, enabled flag, access key, CSS class and
 * submit behaviour into plain properties. The base InjectFrom calls Convert after it has filled
 * Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspButtonResult : ControlResult<Button>
    {
        public string OnClientClick { get; set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public bool Enabled { get; set; }
        public string AccessKey { get; set; }
        public string CssClass { get; set; }

        public bool UseSubmitBehavior { get; set; }

        public override void Convert(Button control)
        {
            // Each assignment copies the value once, so later changes to the control do not show
            // up here.
            this.OnClientClick = control.OnClientClick;
            this.Text = control.Text;
            this.ToolTip = control.ToolTip;
            this.Enabled = control.Enabled;
            this.AccessKey = control.AccessKey;
            this.CssClass = control.CssClass;
            this.UseSubmitBehavior = control.UseSubmitBehavior;
        }
    }
}
