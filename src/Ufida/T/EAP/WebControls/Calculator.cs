using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// The drop-down calculator of a page's number cells; the client script fills and shows it.
    /// </summary>
    public class Calculator : WebControl
    {
        public Calculator() : base(HtmlTextWriterTag.Div)
        {
        }
    }
}
