using Ufida.T.BAP.Base;
using Ufida.T.PBC.Interface;
using Ufida.T.WL.DTO;

namespace Ufida.T.WL.Interface
{
    /// <summary>
    /// 仓储物流工价设置服务 (WL40)
    /// </summary>
    public interface IWarehousingLogisticsPriceSetting : IScoreMatchingRuleSetting<WarehousingLogisticsPriceSettingDTO, WarehousingLogisticsPriceSettingWeiDuList>, IEntityService<WarehousingLogisticsPriceSettingDTO>, IEntityFindService<WarehousingLogisticsPriceSettingDTO>
    {
        /// <summary>
        /// The condition of the prices the user has the row rights to; empty when the user may
        /// see all.
        /// </summary>
        string GetRowAuth();
    }
}
