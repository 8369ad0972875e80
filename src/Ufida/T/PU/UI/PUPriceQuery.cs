using System.Web.UI.WebControls;
using Ufida.T.EAP.WebControls.Grid;

namespace Ufida.T.PU.UI
{
    /// <summary>
    /// The controls of PUPriceQuery.aspx that the code-behind uses (the markup's designer half,
    /// not shipped).
    /// </summary>
    public partial class PUPriceQuery
    {
        protected MelverelGrid GridDoc1;
        protected Label lblHighestPrice;
        protected Label lblLowestPrice;
        protected Label lblAvgPrice;
        protected Label lblMostPrice;
        protected HiddenField hdnIsMergeByTaxPrice;
        protected HiddenField hdnCanLookPrice;
        protected Label TipMessage;
        protected Button btnCancel;
        protected Button btnOk;
    }
}
