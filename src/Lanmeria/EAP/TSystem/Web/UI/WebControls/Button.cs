namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A button, rendered as ASP.NET's is: a submit input, or a plain button input when it does
    /// not submit; its client script runs on click.
    /// </summary>
    public class Button : WebControl
    {
        public string Text
        {
            get { return (string)this.ViewState["Text"] ?? string.Empty; }
            set { this.ViewState["Text"] = value; }
        }

        public string OnClientClick
        {
            get { return (string)this.ViewState["OnClientClick"] ?? string.Empty; }
            set { this.ViewState["OnClientClick"] = value; }
        }

        public bool UseSubmitBehavior
        {
            get
            {
                object useSubmitBehavior = this.ViewState["UseSubmitBehavior"];
                return useSubmitBehavior == null || (bool)useSubmitBehavior;
            }
            set { this.ViewState["UseSubmitBehavior"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("type", this.UseSubmitBehavior ? "submit" : "button");
            if (this.ID != null)
            {
                writer.AddAttribute("name", this.UniqueID);
            }
            writer.AddAttribute("value", this.Text);
            if (this.OnClientClick.Length > 0)
            {
                writer.AddAttribute("onclick", this.OnClientClick);
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
        }
    }
}
