using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.USP.AppCommon
{
    /// <summary>
    /// The application's information: the product, the function it is entered through and the
    /// signed-in user's account.
    /// </summary>
    public sealed class CAppInfo
    {
        /// <summary>
        /// The information of this application.
        /// </summary>
        public sealed class ApplicationInfo
        {
            public FunctionEntryData eFunction;

            /// <summary>
            /// The account (data source) of the signed-in user, or "" outside a session.
            /// </summary>
            public string current_user_account
            {
                get
                {
                    Ufida.T.EAP.DataStruct.Context.UserInfo user = SessionManager.GetUserInfo();
                    return user == null ? "" : user.DataSource;
                }
            }

            public override string ToString()
            {
                return "EAP_" + eFunction;
            }
        }

        public static readonly ApplicationInfo baseApplicationInfo = new ApplicationInfo();

        private CAppInfo()
        {
        }
    }
}
