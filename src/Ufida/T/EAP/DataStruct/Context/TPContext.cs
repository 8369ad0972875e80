using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The context of the current request or call: the values its session keeps and the user
    /// signed in to it.
    /// </summary>
    public sealed class TPContext
    {
        private static readonly TPContext current = new TPContext();

        private TPContext()
        {
        }

        public static TPContext Current
        {
            get { return current; }
        }

        /// <summary>
        /// The values the pages keep in the current user's session.
        /// </summary>
        public ISession Session
        {
            get { return Ufida.T.EAP.Aop.Imp.Session.Instance; }
        }

        /// <summary>
        /// The signed-in user of the current session; null when there is none.
        /// </summary>
        public UserInfo User
        {
            get { return SessionManager.GetUserInfo(); }
        }

        /// <summary>
        /// Puts the user in the current session in place of the one signed in.
        /// </summary>
        public void SetUser(UserInfo user)
        {
            SessionManager.getSession().setAttribute(Ufida.T.EAP.Aop.Spec.ISessionConsts.SESSION_USER, user);
        }
    }
}
