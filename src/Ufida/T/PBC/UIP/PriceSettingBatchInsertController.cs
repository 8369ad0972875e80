using Ufida.T.BAP.Base;
using Ufida.T.PBC.Interface;
using DomainDTO = Ufida.T.EAP.Domains.DTO;

namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// 工价设置批量录入: the batch insert of labour prices.
    /// </summary>
    public abstract class PriceSettingBatchInsertController<TService, TDTO, TWeiDu> : ScoreMatchingRuleSettingBatchInsertController<TService, TDTO, TWeiDu>
        where TService : class, IScoreMatchingRuleSetting<TDTO, TWeiDu>, IEntityService<TDTO>, IEntityFindService<TDTO>
        where TDTO : DomainDTO
        where TWeiDu : DomainDTO
    {
    }
}
