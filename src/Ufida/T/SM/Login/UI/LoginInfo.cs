using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SM.Login.UI
{
    /// <summary>
    /// The signed-in user of the current session, for the business pages.
    /// </summary>
    public static class LoginInfo
    {
        /// <summary>
        /// The user of the session; null without a signed-in user.
        /// </summary>
        public static LoginUserInfo CurrentUserInfo
        {
            get { return TPContext.Current.User == null ? null : new LoginUserInfo(TPContext.Current.User); }
        }
    }
}
