using System.Collections;
using Ufida.T.EAP.Data;
using Ufida.T.SA.DTO;

namespace Ufida.T.SA.Interface
{
    /// <summary>
    /// 销售订单服务
    /// </summary>
    public interface ISaleOrderService
    {
        /// <summary>
        /// The orders (with their lines) that meet the condition, e.g. "SaleOrderDTO.code = 'SO-01'".
        /// </summary>
        IList FindList(string condition);

        SaleOrderDTO FindByCode(string code);

        /// <summary>
        /// Throws when the order may not be changed (audited, executed, closed).
        /// </summary>
        void ValidateUpdate(SaleOrderDTO dto);

        /// <summary>
        /// The fields selected (e.g. " distinct SaleOrder.ID,SaleOrder.Code") of the orders and
        /// their lines that meet the condition (which may end with an order by), without adding the ID.
        /// </summary>
        UFTable FindDetailTableNoID(string selectedFields, string whereOql);
    }
}
