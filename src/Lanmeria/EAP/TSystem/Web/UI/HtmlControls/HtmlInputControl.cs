namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An input element of the type given. Its name is the one set for it (inputs sharing a name
    /// form one group), else its unique id.
    /// </summary>
    public abstract class HtmlInputControl : HtmlControl
    {
        protected HtmlInputControl(string type)
            : base("input")
        {
            this.Attributes["type"] = type;
        }

        public string Name
        {
            get { return this.Attributes["name"] ?? this.UniqueID; }
            set { this.Attributes["name"] = value; }
        }

        public string Value
        {
            get { return this.Attributes["value"] ?? string.Empty; }
            set { this.Attributes["value"] = value; }
        }

        protected override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer)
        {
            if (this.Attributes["name"] == null && this.ID != null)
            {
                writer.AddAttribute("name", this.UniqueID);
            }
            base.AddAttributesToRender(writer);
        }
    }
}
