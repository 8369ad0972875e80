namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A text written into the page as it is, with no tag.
    /// </summary>
    public class Literal : Control
    {
        public string Text
        {
            get { return (string)this.ViewState["Text"] ?? string.Empty; }
            set { this.ViewState["Text"] = value; }
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            writer.Write(this.Text);
        }
    }
}
