namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An HTML element of the tag given (div, fieldset, span, li, …).
    /// </summary>
    public class HtmlGenericControl : HtmlContainerControl
    {
        public HtmlGenericControl(string tag)
            : base(tag)
        {
        }
    }
}
