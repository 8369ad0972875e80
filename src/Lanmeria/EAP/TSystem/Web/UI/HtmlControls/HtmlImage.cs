namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An img element.
    /// </summary>
    public class HtmlImage : HtmlControl
    {
        public HtmlImage()
            : base("img")
        {
        }

        public string Src
        {
            get { return this.Attributes["src"] ?? string.Empty; }
            set { this.Attributes["src"] = value; }
        }
    }
}
