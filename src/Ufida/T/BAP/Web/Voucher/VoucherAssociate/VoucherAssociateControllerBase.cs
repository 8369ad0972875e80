using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.EAP.Data;

namespace Ufida.T.BAP.Web.Voucher.VoucherAssociate
{
    /// <summary>
    /// The controller of an associate query page: a grid of the records linked to a source
    /// record, which each action of the page (its load and refreshes) answers with.
    /// </summary>
    public abstract class VoucherAssociateControllerBase : ControllerBase
    {
        /// <summary>
        /// The fields the grid shows; empty for all of them.
        /// </summary>
        protected virtual string SelectedFields
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The grid's rows, from the source record the request names.
        /// </summary>
        protected abstract UFTable GetGridData();

        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            ctx.ResponseData.Data = GetGridData();
        }
    }
}
