using System.Collections;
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
    }
}
