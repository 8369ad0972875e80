namespace Ufida.T.SM.Login.UIP
{
    using Ufida.T.EAP.DataStruct.Context;

    /// <summary>
    /// The signed-in user of the current session: the user, the client (the session) and the
    /// tenant.
    /// </summary>
    public static class LoginInfo
    {
        public static string UserID
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.UserID; }
        }

        public static string ClientID
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.SessionID; }
        }

        /// <summary>
        /// The tenant (organisation or user id) of the session.
        /// </summary>
        public static string ORGORSERID
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.Tenant; }
        }
    }
}
