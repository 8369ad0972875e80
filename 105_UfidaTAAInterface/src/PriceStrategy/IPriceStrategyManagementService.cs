using Ufida.T.BAP.Base;
using Ufida.T.AA.DTO.PriceStrategy;

namespace Ufida.T.AA.Interface.PriceStrategy
{
    /// <summary>
    /// ② 业务接口，完成对数据的基本操作
    /// </summary>
    public interface IPriceStrategyManagementService : IEntityService<PriceStrategyDTO>,
                                                   IPrintCount<PriceStrategyDTO>,
                                                   IEntityFindService<PriceStrategyDTO>
    {
        /// <summary>
        /// 取得价格策略模块的管理参数 返回一个DTO实例
        /// </summary>
        /// <returns>一个DTO实例</returns>
        PriceStrategyDTO GetInstance();

        /// <summary>
        /// 更新表中参数
        /// </summary>
        /// <param name="priceStrategyDTO"></param>
        void Update(PriceStrategyDTO priceStrategyDTO);
    }
}
