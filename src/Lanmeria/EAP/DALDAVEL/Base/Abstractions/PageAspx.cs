using Lanmeria.EAP.TSystem.Web.UI;

namespace Lanmeria.EAP.DALDAVEL.Base.Abstractions
{
    /// <summary>
    /// An .aspx page of the DALDAVEL pages: it renders through the writer of the
    /// Lanmeria.EAP.TSystem web-control namespace, which a page may override Render with.
    /// </summary>
    public class PageAspx : Page
    {
        protected sealed override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            Render(HtmlTextWriter.From(writer));
        }

        protected virtual void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }
    }
}
