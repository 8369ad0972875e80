namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An HTML element on the server: its tag, rendered with its attributes and style, as
    /// ASP.NET's HTML controls are.
    /// </summary>
    public abstract class HtmlControl : Control
    {
        protected HtmlControl(string tag)
            : base(tag)
        {
        }

        public bool Disabled
        {
            get { return this.Attributes["disabled"] != null; }
            set
            {
                if (value)
                {
                    this.Attributes["disabled"] = "disabled";
                }
                else
                {
                    this.Attributes.Remove("disabled");
                }
            }
        }
    }
}
