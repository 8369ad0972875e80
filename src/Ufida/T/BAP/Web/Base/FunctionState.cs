namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// The state of a page function (a toolbar button such as Save or RecordLoss).
    /// </summary>
    public enum FunctionState
    {
        Enable,
        Disable,
        Visible,
        Invisible,
        /// <summary>
        /// The function is of no use on the page: shown disabled whatever else is set.
        /// </summary>
        Unavailable,
        /// <summary>
        /// The names the voucher pages use: Enabled is Enable, Disabled is Disable, Hidden is
        /// Invisible.
        /// </summary>
        Enabled = Enable,
        Disabled = Disable,
        Hidden = Invisible
    }
}
