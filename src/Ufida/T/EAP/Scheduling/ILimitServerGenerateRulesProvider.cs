namespace Ufida.T.EAP.Scheduling
{
    /// <summary>
    /// A link of the chain that builds the condition limiting the accounts a task server scans.
    /// </summary>
    public interface ILimitServerGenerateRulesProvider
    {
        void SetUnderlyingRuleProvider(ILimitServerGenerateRulesProvider provider);

        /// <summary>
        /// This link's rule joined with those of the links under it ("" when none).
        /// </summary>
        string GenerateRules();
    }
}
