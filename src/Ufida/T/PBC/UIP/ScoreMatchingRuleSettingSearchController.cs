using Ufida.T.BAP.Web.Voucher.VoucherSearch;

namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// The search dialog of an edit list of rules (or prices); a subclass adds its script.
    /// </summary>
    public abstract class ScoreMatchingRuleSettingSearchController : VoucherSearchController
    {
    }
}
