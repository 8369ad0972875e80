namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// The form control of the Lanmeria.EAP.TSystem web-control namespace.
    /// </summary>
    public class HtmlForm : Control
    {
    }
}
