using System.Web;

namespace Lanmeria.EAP.TSystem.Web.UI.HtmlControls
{
    /// <summary>
    /// An HTML element with content between its tags: its children, or the markup set for it.
    /// </summary>
    public abstract class HtmlContainerControl : HtmlControl
    {
        protected HtmlContainerControl(string tag)
            : base(tag)
        {
        }

        /// <summary>
        /// The markup inside the element. Set, it takes the place of the children; read, the
        /// children must be one literal (or none).
        /// </summary>
        public string InnerHtml
        {
            get
            {
                if (this.Controls.Count == 0)
                {
                    return string.Empty;
                }
                System.Web.UI.LiteralControl literal = this.Controls.Count == 1 ? this.Controls[0] as System.Web.UI.LiteralControl : null;
                if (literal == null)
                {
                    throw new HttpException("Cannot get inner content of " + this.ID + " because the contents are not literal.");
                }
                return literal.Text;
            }
            set
            {
                this.Controls.Clear();
                this.Controls.Add(new System.Web.UI.LiteralControl(value));
            }
        }

        /// <summary>
        /// The text inside the element: its markup decoded; set, it is encoded.
        /// </summary>
        public string InnerText
        {
            get { return HttpUtility.HtmlDecode(this.InnerHtml); }
            set { this.InnerHtml = HttpUtility.HtmlEncode(value); }
        }
    }
}
