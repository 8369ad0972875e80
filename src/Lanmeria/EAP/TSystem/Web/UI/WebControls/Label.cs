namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A text in a span, written as it is (not encoded), as ASP.NET's label writes it.
    /// </summary>
    public class Label : WebControl
    {
        public string Text
        {
            get { return (string)this.ViewState["Text"] ?? string.Empty; }
            set { this.ViewState["Text"] = value; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(this.Text);
        }
    }
}
