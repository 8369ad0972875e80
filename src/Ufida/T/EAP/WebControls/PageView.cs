using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A page of a MultiPage: the controls one tab shows.
    /// </summary>
    [ParseChildren(false), PersistChildren(true)]
    public class PageView : WebControl
    {
        public PageView()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public bool Selected { get; set; }
    }
}
