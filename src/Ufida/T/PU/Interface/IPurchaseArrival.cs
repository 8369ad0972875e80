using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.PU.DTO;

namespace Ufida.T.PU.Interface
{
    /// <summary>
    /// 进货单服务
    /// </summary>
    public interface IPurchaseArrival : IEntityFindService<PurchaseArrivalDTO>
    {
        IList FindList(string condition);

        /// <summary>
        /// 价格简报: the historical prices of the arrival lines of the condition, merged by price
        /// with tax or without.
        /// </summary>
        UFTable FindHistoryPrice(string oql, bool isMergeByTaxPrice);
    }
}
