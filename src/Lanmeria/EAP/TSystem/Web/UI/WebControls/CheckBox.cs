namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A check box, rendered as ASP.NET's is: the box (with the control's id) and its text as a
    /// label for it, in a span that takes the control's class, style, tooltip and attributes
    /// when it has any.
    /// </summary>
    public class CheckBox : WebControl
    {
        public string Text
        {
            get { return (string)this.ViewState["Text"] ?? string.Empty; }
            set { this.ViewState["Text"] = value; }
        }

        public bool Checked
        {
            get
            {
                object isChecked = this.ViewState["Checked"];
                return isChecked != null && (bool)isChecked;
            }
            set { this.ViewState["Checked"] = value; }
        }

        protected virtual string InputType
        {
            get { return "checkbox"; }
        }

        protected virtual string InputName
        {
            get { return this.UniqueID; }
        }

        protected virtual string InputValue
        {
            get { return null; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            bool inSpan = (this.ControlStyleCreated && !this.ControlStyle.IsEmpty) || this.ToolTip.Length > 0 || this.Attributes.Count > 0;
            if (inSpan)
            {
                this.ControlStyle.AddAttributesToRender(writer);
                this.Attributes.AddAttributes(writer);
                if (this.ToolTip.Length > 0)
                {
                    writer.AddAttribute("title", this.ToolTip);
                }
                writer.RenderBeginTag("span");
            }
            writer.AddAttribute("id", this.ClientID);
            writer.AddAttribute("type", this.InputType);
            writer.AddAttribute("name", this.InputName);
            if (this.InputValue != null)
            {
                writer.AddAttribute("value", this.InputValue);
            }
            if (this.Checked)
            {
                writer.AddAttribute("checked", "checked");
            }
            if (!this.IsEnabled)
            {
                writer.AddAttribute("disabled", "disabled");
            }
            writer.RenderBeginTag("input");
            writer.RenderEndTag();
            if (this.Text.Length > 0)
            {
                writer.AddAttribute("for", this.ClientID);
                writer.RenderBeginTag("label");
                writer.Write(this.Text);
                writer.RenderEndTag();
            }
            if (inSpan)
            {
                writer.RenderEndTag();
            }
        }
    }
}
