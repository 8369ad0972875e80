namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// The search dialog of the labour prices.
    /// </summary>
    public abstract class PriceSettingSearchController : ScoreMatchingRuleSettingSearchController
    {
    }
}
