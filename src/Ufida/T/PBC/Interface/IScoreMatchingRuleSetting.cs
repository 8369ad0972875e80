namespace Ufida.T.PBC.Interface
{
    /// <summary>
    /// 匹配规则(工价)设置服务: the rules or prices of a business, set on its dimensions (TWeiDu).
    /// </summary>
    public interface IScoreMatchingRuleSetting<TDTO, TWeiDu>
    {
        /// <summary>
        /// 批量录入: adds a rule for each combination of the dimension values given; the number
        /// added.
        /// </summary>
        int BatchInsert(TWeiDu weiDuList);
    }
}
