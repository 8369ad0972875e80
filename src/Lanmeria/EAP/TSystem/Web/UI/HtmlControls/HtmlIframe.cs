namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An iframe element.
    /// </summary>
    public class HtmlIframe : HtmlContainerControl
    {
        public HtmlIframe()
            : base("iframe")
        {
        }
    }
}
