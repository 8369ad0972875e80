using System.Collections;
using Ufida.T.SA.DTO;

namespace Ufida.T.SA.Interface
{
    /// <summary>
    /// 销售报价单服务
    /// </summary>
    public interface ISaleQuotationService
    {
        IList FindList(string condition);

        /// <summary>
        /// Throws when the quotation may not be changed.
        /// </summary>
        void ValidateUpdate(SaleQuotationDTO dto);
    }
}
