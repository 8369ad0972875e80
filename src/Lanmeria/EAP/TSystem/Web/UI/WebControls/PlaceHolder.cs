namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A place for controls added while the page runs: only its children are rendered.
    /// </summary>
    public class PlaceHolder : Control
    {
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            this.RenderChildren(writer);
        }
    }
}
