using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 计价秤设置服务
    /// </summary>
    public interface IPriceBal : IEntityService<PriceBalDTO>, IPrintCount<PriceBalDTO>, IEntityFindService<PriceBalDTO>
    {
        /// <summary>
        /// Adds the price balance types the settings choose from, where they are missing.
        /// </summary>
        void AddBalType();
    }
}
