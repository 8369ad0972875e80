/*
 * Service contract for price dimension settings, typed to PriceDemensionSetDTO, adding a lookup by
 * price type name and an in-use update.
 */
using Ufida.T.AA.DTO.PriceStrategy;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IPriceDimensionSet : IEntityService<PriceDemensionSetDTO>,
                                                   IPrintCount<PriceDemensionSetDTO>,
                                                   IEntityFindService<PriceDemensionSetDTO>
    {
        /// <summary>
        /// 获取价格
        /// </summary>
        /// <param name="dtoName"></param>
        /// <returns></returns>
        PriceDemensionSetDTO getPriceDemensionByPriceType(string dtoName);

        /// <summary>
        /// Takes the same dtoName key as getPriceDemensionByPriceType, paired with an int dimension
        /// value.
        /// </summary>
        void updateIsInUse(string dtoName, int deminsion);
    }
}
