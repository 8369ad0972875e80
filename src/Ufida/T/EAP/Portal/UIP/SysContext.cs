using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The signed-in user and the site's address.
    /// </summary>
    public class SysContext
    {
        private static readonly SysContext current = new SysContext();

        public static SysContext Current
        {
            get { return current; }
        }

        public string UserCode
        {
            get { return TPContext.Current.User == null ? null : TPContext.Current.User.UserName; }
        }

        public string SitePath
        {
            get { return Core.Instance.Container.ConfigurationMgr.BaseUrl; }
        }
    }
}
