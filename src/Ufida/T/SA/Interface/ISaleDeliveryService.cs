using System.Collections;
using Ufida.T.SA.DTO;

namespace Ufida.T.SA.Interface
{
    /// <summary>
    /// 销货单服务
    /// </summary>
    public interface ISaleDeliveryService
    {
        IList FindList(string condition);

        /// <summary>
        /// Throws when the delivery may not be changed.
        /// </summary>
        void ValidateUpdate(SaleDeliveryDTO dto);
    }
}
