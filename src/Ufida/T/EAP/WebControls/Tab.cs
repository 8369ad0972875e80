using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A tab of a TabStrip: its caption (Text), the value it stands for, and the page view of the
    /// strip's MultiPage it shows (PageViewID; without one, the page view at its own index).
    /// </summary>
    public class Tab : WebControl
    {
        public Tab()
            : base(HtmlTextWriterTag.Span)
        {
        }

        public Tab(string text, string value)
            : this()
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        public string PageViewID { get; set; }

        public bool Selected { get; set; }

        /// <summary>
        /// Whether the grid on the tab's page view shows its total row.
        /// </summary>
        public bool TotalRowVisible { get; set; }

        /// <summary>
        /// The page view the tab shows; null when it names none that the page holds.
        /// </summary>
        public PageView PageView
        {
            get { return string.IsNullOrEmpty(PageViewID) || NamingContainer == null ? null : NamingContainer.FindControl(PageViewID) as PageView; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText(Text ?? string.Empty);
        }
    }
}
