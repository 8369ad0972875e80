using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP
{
    /// <summary>
    /// The context of the current call: its signed-in user.
    /// </summary>
    public class Context
    {
        private Context(UserInfo user)
        {
            User = user;
        }

        /// <summary>
        /// The current context; its User is null outside a session.
        /// </summary>
        public static Context GetContext()
        {
            return new Context(SessionManager.GetUserInfo());
        }

        public UserInfo User { get; private set; }
    }
}
