using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.EAP.QueryExt.DTO;

namespace Ufida.T.EAP.SearchControl
{
    /// <summary>
    /// The search form of a page: the container the page's script lays the filter items of the
    /// search (SearchName) out in, LayoutColumns items a row, each ControlWidth wide.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class SimpleSearchControl : WebControl
    {
        public SimpleSearchControl()
            : base(HtmlTextWriterTag.Div)
        {
            LayoutColumns = 1;
        }

        /// <summary>
        /// The search whose filter items the form shows.
        /// </summary>
        public string SearchName { get; set; }

        public SearchStyle SearchStyle { get; set; }

        /// <summary>
        /// The filter items a row holds.
        /// </summary>
        public short LayoutColumns { get; set; }

        public ItemLayoutStyle LayoutStyle { get; set; }

        public HorizontalAlign Align { get; set; }

        /// <summary>
        /// Whether the filter settings are opened with a GET of their page.
        /// </summary>
        public bool IsFilterSetByGET { get; set; }

        /// <summary>
        /// The width of each filter item's input.
        /// </summary>
        public Unit ControlWidth { get; set; }

        /// <summary>
        /// Whether the form checks its values before a search.
        /// </summary>
        public bool IsAutoValidation { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("searchName", SearchName ?? string.Empty);
            writer.AddAttribute("searchStyle", SearchStyle.ToString());
        }
    }
}
