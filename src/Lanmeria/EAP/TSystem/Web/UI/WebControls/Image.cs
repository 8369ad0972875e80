namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// An image, an img element of the address given.
    /// </summary>
    public class Image : WebControl
    {
        public string ImageUrl
        {
            get { return (string)this.ViewState["ImageUrl"] ?? string.Empty; }
            set { this.ViewState["ImageUrl"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Img; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (this.ImageUrl.Length > 0)
            {
                writer.AddAttribute("src", this.ImageUrl);
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
        }
    }
}
