using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.PU.DTO;

namespace Ufida.T.PU.Interface
{
    /// <summary>
    /// 采购订单服务
    /// </summary>
    public interface IPurchaseOrder : IEntityFindService<PurchaseOrderDTO>
    {
        /// <summary>
        /// The orders (with their lines) that meet the condition, e.g. "PurchaseOrderDTO.Code='PO-01'".
        /// </summary>
        IList FindList(string condition);
    }
}
