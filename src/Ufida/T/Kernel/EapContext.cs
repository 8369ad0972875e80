using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.Kernel
{
    /// <summary>
    /// The context of the current request.
    /// </summary>
    public static class EapContext
    {
        /// <summary>
        /// The account the user is signed in to, null outside a session.
        /// </summary>
        public static string CurrentAccountID
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.AccountId; }
        }
    }
}
