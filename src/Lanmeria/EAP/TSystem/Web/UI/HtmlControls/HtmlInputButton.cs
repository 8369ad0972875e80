namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An input element of type button.
    /// </summary>
    public class HtmlInputButton : HtmlInputControl
    {
        public HtmlInputButton()
            : base("button")
        {
        }
    }
}
