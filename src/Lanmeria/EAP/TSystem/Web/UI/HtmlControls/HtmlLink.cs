namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// A link element (a style sheet of the page).
    /// </summary>
    public class HtmlLink : HtmlControl
    {
        public HtmlLink()
            : base("link")
        {
        }

        public string Href
        {
            get { return this.Attributes["href"] ?? string.Empty; }
            set { this.Attributes["href"] = value; }
        }
    }
}
