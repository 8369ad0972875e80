namespace Ufida.T.EAP.GZQCommon
{
    /// <summary>
    /// Constants of the work-circle functions.
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// The memo under which the "new online" tip of the income-apply menu is kept.
        /// </summary>
        public const string OnlineNewMemo_IncomeApply = "IncomeApply";
    }
}
