namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An input element of type hidden.
    /// </summary>
    public class HtmlInputHidden : HtmlInputControl
    {
        public HtmlInputHidden()
            : base("hidden")
        {
        }
    }
}
