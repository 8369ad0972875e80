namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// The web control of the Lanmeria.EAP.TSystem web-control namespace: ASP.NET's own web
    /// control (through the namespace's Control), whose rendering steps take this namespace's
    /// writer and tag.
    /// </summary>
    public class WebControl : Control
    {
        protected new virtual HtmlTextWriterTag TagKey
        {
            get { return (HtmlTextWriterTag)base.TagKey; }
        }

        public override void RenderBeginTag(System.Web.UI.HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.RenderBeginTag((System.Web.UI.HtmlTextWriterTag)TagKey);
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            Render(HtmlTextWriter.From(writer));
        }

        protected virtual void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }

        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            RenderContents(HtmlTextWriter.From(writer));
        }

        protected virtual void RenderContents(HtmlTextWriter writer)
        {
            base.RenderContents(writer);
        }

        protected override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer)
        {
            AddAttributesToRender(HtmlTextWriter.From(writer));
        }

        protected virtual void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
        }
    }
}
