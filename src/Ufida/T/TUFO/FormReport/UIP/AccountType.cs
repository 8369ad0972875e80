namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 账套类型: the account as the report pages first take it, and its edition
    /// (标准版/工业版).
    /// </summary>
    public enum AccountType
    {
        CreateAccount,

        /// <summary>
        /// 标准版
        /// </summary>
        Standard,

        /// <summary>
        /// 工业版
        /// </summary>
        Industry
    }
}
