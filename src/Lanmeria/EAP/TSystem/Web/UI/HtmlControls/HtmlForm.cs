namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// The form control of the Lanmeria.EAP.TSystem web-control namespace.
    /// </summary>
    public class HtmlForm : HtmlContainerControl
    {
        public HtmlForm()
            : base("form")
        {
        }

        public string Target
        {
            get { return this.Attributes["target"] ?? string.Empty; }
            set { this.Attributes["target"] = value; }
        }
    }
}
