namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// The head element of a page, whose title is written as its first child.
    /// </summary>
    public class HtmlHead : HtmlContainerControl
    {
        public HtmlHead()
            : base("head")
        {
        }

        public string Title { get; set; }

        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            if (this.Title != null)
            {
                writer.WriteFullBeginTag("title");
                writer.WriteEncodedText(this.Title);
                writer.WriteEndTag("title");
            }
            base.RenderContents(writer);
        }
    }
}
