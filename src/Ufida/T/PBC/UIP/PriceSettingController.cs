using Ufida.T.BAP.Base;
using Ufida.T.PBC.Interface;
using DomainDTO = Ufida.T.EAP.Domains.DTO;

namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// The edit list of the labour prices (工价设置) of a business: an edit list of rules whose rows
    /// are prices.
    /// </summary>
    public abstract class PriceSettingController<TService, TDTO, TWeiDu> : ScoreMatchingRuleSettingController<TService, TDTO, TWeiDu>
        where TService : class, IScoreMatchingRuleSetting<TDTO, TWeiDu>, IEntityService<TDTO>, IEntityFindService<TDTO>
        where TDTO : DomainDTO
        where TWeiDu : DomainDTO
    {
    }
}
