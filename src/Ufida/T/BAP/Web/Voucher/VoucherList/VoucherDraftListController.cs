using System;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Voucher.Interface;

namespace Ufida.T.BAP.Web.Voucher.VoucherList
{
    /// <summary>
    /// The controller of a voucher's draft list: the drafts users saved of the voucher its name
    /// gives (LogisticsPieceWageSettleVoucherDraftListController: LogisticsPieceWageSettleVoucher).
    /// The page's actions post the fields (SelectedFields) and the condition (Where) of the drafts
    /// to show.
    /// </summary>
    public abstract class VoucherDraftListController : ControllerBase
    {
        private const string Suffix = "DraftListController";

        /// <summary>
        /// The voucher whose drafts are listed.
        /// </summary>
        protected virtual string VoucherName
        {
            get
            {
                string name = GetType().Name;
                return name.EndsWith(Suffix) ? name.Substring(0, name.Length - Suffix.Length) : name;
            }
        }

        /// <summary>
        /// The drafts that meet the condition, with the fields listed; an empty table when the
        /// service gives none.
        /// </summary>
        public virtual UFTable FindPage(string selectedFields, string whereOql)
        {
            IVoucherDraftService service = ServiceFactory.getService() as IVoucherDraftService;
            return service.FindDraftTable(VoucherName, selectedFields, whereOql) ?? new UFTable();
        }

        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            object fields;
            object where;
            ctx.RequestData.TryGetValue("SelectedFields", out fields);
            ctx.RequestData.TryGetValue("Where", out where);
            ctx.ResponseData.Data = FindPage(Convert.ToString(fields), Convert.ToString(where));
        }
    }
}
