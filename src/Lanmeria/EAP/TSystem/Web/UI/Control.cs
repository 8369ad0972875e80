namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The control of the Lanmeria.EAP.TSystem web-control namespace, over ASP.NET's own web
    /// control: the namespace's web controls and HTML controls all derive from it, so each keeps
    /// its attributes, style, view state and tag as ASP.NET's web control does (an HTML control
    /// is rendered as its own tag; a control without a tag, such as PlaceHolder, renders only
    /// its content). Its children are held in this namespace's collection.
    /// </summary>
    public class Control : System.Web.UI.WebControls.WebControl
    {
        public Control()
        {
        }

        protected Control(string tag)
            : base(tag)
        {
        }

        /// <summary>
        /// Set by a page for a control whose markup (RenderHtml) it sends, not only its state.
        /// </summary>
        public bool MustRenderHtml { get; set; }

        public new ControlCollection Controls
        {
            get { return (ControlCollection)base.Controls; }
        }

        /// <summary>
        /// Writes the control's markup, whether it is visible or not.
        /// </summary>
        public void RenderHtml(HtmlTextWriter writer)
        {
            this.Render(writer);
        }

        protected override System.Web.UI.ControlCollection CreateControlCollection()
        {
            return new ControlCollection(this);
        }
    }
}
