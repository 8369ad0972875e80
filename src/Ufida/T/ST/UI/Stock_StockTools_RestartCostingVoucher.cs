using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.EAP.SearchControl;
using Ufida.T.EAP.WebControls;
using Ufida.T.EAP.WebControls.Grid;

namespace Ufida.T.ST.UI
{
    /// <summary>
    /// The controls of restartcostingvoucher.aspx that the code-behind uses (the markup's designer
    /// half, not shipped).
    /// </summary>
    public partial class Stock_StockTools_RestartCostingVoucher
    {
        protected SimpleSearchControl Stock_RestartInventoryCosting;
        protected MelverelGrid MelverelGrid1;
        protected MelverelGrid MelverelGrid2;
        protected ImageButton btUP;
        protected ImageButton btDown;
    }
}
