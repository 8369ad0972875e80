using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.EAP.SearchControl;

namespace Ufida.T.BAP.UI
{
    /// <summary>
    /// The controls of CommonList.aspx that the code-behind uses (the markup's designer half, not
    /// shipped).
    /// </summary>
    public partial class CommonList
    {
        protected HtmlGenericControl searchContainer;
        protected SimpleSearchControl SimpleSearchControl1;
        protected Button Search;
        protected Button FilterSet;
        protected PlaceHolder gridHeader;
        protected HtmlGenericControl gridContainer;
        protected PlaceHolder gridBottom;
        protected PlaceHolder operationZone;
    }
}
