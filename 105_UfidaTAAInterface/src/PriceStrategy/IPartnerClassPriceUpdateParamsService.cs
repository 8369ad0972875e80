/*
 * Service contract for partner-class price update parameters, combining the generic services for
 * PartnerClassPriceUpdateParamsDTO with one filtered update.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IPartnerClassPriceUpdateParamsService : IEntityService<PartnerClassPriceUpdateParamsDTO>,
                                                   IPrintCount<PartnerClassPriceUpdateParamsDTO>,
                                                   IEntityFindService<PartnerClassPriceUpdateParamsDTO>
    {
        /// <summary>
        /// Takes an OQL filter and a DTO together, so the target records are picked by whereOql
        /// rather than by ID.
        /// </summary>
        void Updates(string whereOql, PartnerClassPriceUpdateParamsDTO dto);
    }
}
