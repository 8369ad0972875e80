namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An a element.
    /// </summary>
    public class HtmlAnchor : HtmlContainerControl
    {
        public HtmlAnchor()
            : base("a")
        {
        }
    }
}
