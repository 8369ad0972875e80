namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A text box, rendered as ASP.NET's is: a text input, or a textarea in multi-line mode; a
    /// maximum length of 0 sets none.
    /// </summary>
    public class TextBox : WebControl
    {
        public string Text
        {
            get { return (string)this.ViewState["Text"] ?? string.Empty; }
            set { this.ViewState["Text"] = value; }
        }

        public bool ReadOnly
        {
            get
            {
                object readOnly = this.ViewState["ReadOnly"];
                return readOnly != null && (bool)readOnly;
            }
            set { this.ViewState["ReadOnly"] = value; }
        }

        public int MaxLength
        {
            get
            {
                object maxLength = this.ViewState["MaxLength"];
                return maxLength == null ? 0 : (int)maxLength;
            }
            set { this.ViewState["MaxLength"] = value; }
        }

        public TextBoxMode TextMode
        {
            get
            {
                object textMode = this.ViewState["TextMode"];
                return textMode == null ? TextBoxMode.SingleLine : (TextBoxMode)textMode;
            }
            set { this.ViewState["TextMode"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return this.TextMode == TextBoxMode.MultiLine ? HtmlTextWriterTag.Textarea : HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (this.ID != null)
            {
                writer.AddAttribute("name", this.UniqueID);
            }
            if (this.TextMode == TextBoxMode.SingleLine)
            {
                writer.AddAttribute("type", "text");
                if (this.MaxLength > 0)
                {
                    writer.AddAttribute("maxlength", this.MaxLength.ToString());
                }
                if (this.Text.Length > 0)
                {
                    writer.AddAttribute("value", this.Text);
                }
            }
            if (this.ReadOnly)
            {
                writer.AddAttribute("readonly", "readonly");
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (this.TextMode == TextBoxMode.MultiLine)
            {
                writer.WriteEncodedText(this.Text);
            }
        }
    }
}
