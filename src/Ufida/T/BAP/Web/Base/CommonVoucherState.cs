namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// The state a card is shown in.
    /// </summary>
    public enum CommonVoucherState
    {
        /// <summary>
        /// Being edited.
        /// </summary>
        Edit,
        /// <summary>
        /// Shown after a save or a move; editing starts from here.
        /// </summary>
        Browse,
        /// <summary>
        /// Only shown: it cannot be edited.
        /// </summary>
        View
    }
}
