using System.Collections.Generic;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Query.Interface;
using Ufida.T.ST.Interface;
using Ufida.T.ST.UI;

namespace Ufida.T.EAP.Portal
{
    /// <summary>
    /// The page base of the voucher tool pages: the filter a run is made for, the users' saved
    /// queries, and the checks a run waits for.
    /// </summary>
    public class VoucherUIBase : Ufida.T.EAP.UIP.Base.BasePage
    {
        /// <summary>
        /// The condition of the run (the search form's values and the page's own).
        /// </summary>
        protected Dictionary<string, object> FilterCondition { get; set; }

        /// <summary>
        /// The users' saved queries.
        /// </summary>
        protected IQueryConfig QueryConfigSV
        {
            get { return ServiceFactory.getService<IQueryConfig>(); }
        }

        /// <summary>
        /// True (and the message shown) when records of the filter are still to be audited.
        /// </summary>
        protected bool CheckHaveAuditDoc(Dictionary<string, object> filterCondition)
        {
            return ShowBlocking(ServiceFactory.getService<IInventoryCosting>().CheckHaveAuditDoc(filterCondition));
        }

        /// <summary>
        /// True (and the message shown) when voucher types that must be audited first have
        /// unaudited records in the filter.
        /// </summary>
        protected bool CheckMustAuditBillType(Dictionary<string, object> filterCondition)
        {
            return ShowBlocking(ServiceFactory.getService<IInventoryCosting>().CheckMustAuditBillType(filterCondition));
        }

        private bool ShowBlocking(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return false;
            }
            CommonMethod.ShowMessage(message, GetType().FullName, this);
            return true;
        }
    }
}
