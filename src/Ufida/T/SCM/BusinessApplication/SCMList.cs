using System.Collections;
using Ufida.T.EAP.Aop;
using Ufida.T.PU.Interface;

namespace Ufida.T.SCM.BusinessApplication
{
    /// <summary>
    /// 供应链单据的批量查询
    /// </summary>
    public static class SCMList
    {
        /// <summary>
        /// The purchase orders that meet the condition, with their IDs only, in the service's order.
        /// </summary>
        public static IList BatchFindPurchaseOrderIDs(string condition, bool noAuth)
        {
            return ServiceFactory.getService<IPurchaseOrder>().FindList("ID", condition);
        }

        /// <summary>
        /// The purchase orders (with their lines) that meet the condition.
        /// </summary>
        public static IList BatchFindPurchaseOrderList(string condition, bool noAuth)
        {
            return ServiceFactory.getService<IPurchaseOrder>().FindList(condition);
        }
    }
}
