using System.IO;
using Lanmeria.EAP.DALDAVEL.UIP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SM.UIP.Upgrade
{
    /// <summary>
    /// The account upgrade page: the signed-in user and where an account is backed up before it
    /// is upgraded.
    /// </summary>
    public class UpgradeControler : BasePage
    {
        protected UserInfo CurrentUserInfo
        {
            get { return TPContext.Current.User; }
        }

        /// <summary>
        /// The account's database folder, or else the DBServer\data folder beside the site.
        /// </summary>
        protected string GetDefaultBackupPath(string accNum)
        {
            string path = ServiceFactory.getService<IAccount>().GetAccountDBPath(accNum);
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                path = Path.Combine(Directory.GetParent(Server.MapPath("~/").TrimEnd('\\', '/')).FullName, "DBServer", "data");
            }
            return path;
        }
    }
}
