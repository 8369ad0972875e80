namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A value kept in the page as a hidden input.
    /// </summary>
    public class HiddenField : Control
    {
        public string Value
        {
            get { return (string)this.ViewState["Value"] ?? string.Empty; }
            set { this.ViewState["Value"] = value; }
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            writer.AddAttribute("type", "hidden");
            if (this.ID != null)
            {
                writer.AddAttribute("name", this.UniqueID);
                writer.AddAttribute("id", this.ClientID);
            }
            writer.AddAttribute("value", this.Value);
            writer.RenderBeginTag("input");
            writer.RenderEndTag();
        }
    }
}
