using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.UIP.Privilege
{
    /// <summary>
    /// The signed-in user whose rights the pages check.
    /// </summary>
    public static class PrivilegeManager
    {
        /// <summary>
        /// The id of the signed-in user.
        /// </summary>
        public static string CurrentUserID
        {
            get { return TPContext.Current.User.UserID; }
        }
    }
}
