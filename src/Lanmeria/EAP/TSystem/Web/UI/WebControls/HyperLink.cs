namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A link to an address, showing its text (or its children when it has none).
    /// </summary>
    public class HyperLink : WebControl
    {
        public string Text
        {
            get { return (string)this.ViewState["Text"] ?? string.Empty; }
            set { this.ViewState["Text"] = value; }
        }

        public string NavigateUrl
        {
            get { return (string)this.ViewState["NavigateUrl"] ?? string.Empty; }
            set { this.ViewState["NavigateUrl"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.A; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (this.NavigateUrl.Length > 0 && this.IsEnabled)
            {
                writer.AddAttribute("href", this.NavigateUrl);
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (this.Text.Length > 0)
            {
                writer.Write(this.Text);
            }
            else
            {
                base.RenderContents(writer);
            }
        }
    }
}
