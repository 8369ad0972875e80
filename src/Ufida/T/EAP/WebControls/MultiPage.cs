using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// The page views that a TabStrip switches between: the selected one is shown (the first
    /// marked Selected, else the one at SelectedIndex), the others are hidden.
    /// </summary>
    [ParseChildren(false), PersistChildren(true)]
    public class MultiPage : WebControl
    {
        public MultiPage()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public int SelectedIndex { get; set; }

        public PageViewCollection PageViews
        {
            get { return new PageViewCollection(this); }
        }

        /// <summary>
        /// The page view shown; null when there is none at the selected index.
        /// </summary>
        public PageView SelectedPageView
        {
            get
            {
                PageViewCollection views = PageViews;
                return views.FirstOrDefault(v => v.Selected) ?? (SelectedIndex >= 0 && SelectedIndex < views.Count ? views[SelectedIndex] : null);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            PageView selected = SelectedPageView;
            foreach (Control control in Controls)
            {
                PageView view = control as PageView;
                if (view != null && view != selected)
                {
                    view.Style[HtmlTextWriterStyle.Display] = "none";
                }
                control.RenderControl(writer);
            }
        }
    }
}
