using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.BAP.Web.UIControl
{
    /// <summary>
    /// The pager under a grid: shows the page (PageIndex, from 1) of TotalPage and the TotalCount
    /// of rows, and posts back the page asked for ("pageIndex" or "pageIndex,pageSize" when
    /// CanSetPageSize), which it raises as PageIndexChanged.
    /// </summary>
    public class GridPager : WebControl, IPostBackEventHandler
    {
        private int pageSize = 10;

        public GridPager()
            : base(HtmlTextWriterTag.Div)
        {
            PageIndex = 1;
        }

        public event PageIndexChangedEventHandler PageIndexChanged;

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        public int PageIndex { get; set; }

        public int TotalPage { get; set; }

        public int TotalCount { get; set; }

        public bool CanSetPageSize { get; set; }

        /// <summary>
        /// The index of the grid the pager belongs to on its page.
        /// </summary>
        public int GridIndex { get; set; }

        public void RaisePostBackEvent(string eventArgument)
        {
            string[] values = (eventArgument ?? string.Empty).Split(',');
            int index, size = PageSize;
            if (!int.TryParse(values[0], out index) || (values.Length > 1 && (!CanSetPageSize || !int.TryParse(values[1], out size) || size <= 0)))
            {
                return;
            }
            index = Math.Max(1, TotalPage > 0 ? Math.Min(index, TotalPage) : index);
            PageIndex = index;
            PageSize = size;
            if (PageIndexChanged != null)
            {
                PageIndexChanged(this, new PageIndexChangedEventArgs(index, size));
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText(PageIndex + "/" + TotalPage + " (" + TotalCount + ") ");
            RenderLink(writer, "|<", 1);
            RenderLink(writer, "<", PageIndex - 1);
            RenderLink(writer, ">", PageIndex + 1);
            RenderLink(writer, ">|", TotalPage);
        }

        private void RenderLink(HtmlTextWriter writer, string text, int index)
        {
            if (index < 1 || index > TotalPage || index == PageIndex || Page == null)
            {
                writer.WriteEncodedText(text + " ");
                return;
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, index.ToString()));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(text);
            writer.RenderEndTag();
            writer.Write(" ");
        }
    }
}
