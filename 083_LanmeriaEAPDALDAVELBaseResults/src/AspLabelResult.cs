/*
 * Copies a Label's enabled flag, text, tooltip, colour and height, turning the last two into
 * strings.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System.Drawing;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspLabelResult : ControlResult<Label>
    {
        public string Text { get; set; }
        public bool Enabled { get; set; }
        public string ToolTip { get; set; }
        public string ForeColor { get; set; }
        public string Height { get; set; }

        public override void Convert(Label control)
        {
            this.Enabled = control.Enabled;
            this.Text = control.Text;
            this.ToolTip = control.ToolTip;
            // ColorTranslator.ToHtml gives a colour name for named colours, such as "Red",
            // "#RRGGBB" for others, such as "#FF0000", and an empty string for Color.Empty.
            this.ForeColor = ColorTranslator.ToHtml(control.ForeColor);
            // Height is kept as whatever its ToString returns.
            this.Height = control.Height.ToString();

        }
    }
}
