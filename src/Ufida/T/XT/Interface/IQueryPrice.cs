using System.Collections;
using Ufida.T.XT.DTO;

namespace Ufida.T.XT.Interface
{
    /// <summary>
    /// 询价单服务
    /// </summary>
    public interface IQueryPrice
    {
        /// <summary>
        /// The requests (with their lines) that meet the condition, e.g. "QueryPriceDTO.code = 'QP-01'".
        /// </summary>
        IList FindList(string condition);

        /// <summary>
        /// Loads the referenced archives (currency, items, units) of the DTOs; with cascade, those
        /// of their lines too.
        /// </summary>
        void SyncReferenceProperties(bool isCascade, params QueryPriceDTO[] dtos);
    }
}
