namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A link that posts the page back, after its client script. PostBackUrl is the page it
    /// posts to.
    /// </summary>
    public class LinkButton : WebControl
    {
        public string PostBackUrl
        {
            get { return (string)this.ViewState["PostBackUrl"] ?? string.Empty; }
            set { this.ViewState["PostBackUrl"] = value; }
        }

        public string OnClientClick
        {
            get { return (string)this.ViewState["OnClientClick"] ?? string.Empty; }
            set { this.ViewState["OnClientClick"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.A; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (this.OnClientClick.Length > 0)
            {
                writer.AddAttribute("onclick", this.OnClientClick);
            }
            if (this.IsEnabled)
            {
                writer.AddAttribute("href", this.PostBackUrl.Length > 0
                    ? "javascript:WebForm_DoPostBackWithOptions(new WebForm_PostBackOptions(\"" + this.UniqueID + "\", \"\", false, \"\", \"" + this.PostBackUrl + "\", false, true))"
                    : "javascript:__doPostBack('" + this.UniqueID + "','')");
            }
            base.AddAttributesToRender(writer);
        }
    }
}
