using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.DB.Military
{
    /// <summary>
    /// The context of the current request: its data source and the app user (none outside a
    /// signed-in session).
    /// </summary>
    public class BoxInfo
    {
        public static BoxInfo Current
        {
            get { return new BoxInfo(TPContext.Current.User); }
        }

        private BoxInfo(UserInfo user)
        {
            DataSource = user == null ? null : user.DataSource;
            UIAppInfo = user == null ? null : new AppInfo { TUserId = user.UserID };
        }

        public string DataSource { get; private set; }

        public AppInfo UIAppInfo { get; private set; }

        public class AppInfo
        {
            public string TUserId { get; set; }
        }
    }
}
