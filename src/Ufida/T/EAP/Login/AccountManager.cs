using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Client;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Interface;

namespace Ufida.T.EAP.Login
{
    /// <summary>
    /// 账套管理: where the account (database) service of the application server is found.
    /// </summary>
    public class AccountManager
    {
        /// <summary>
        /// The host and port of the account service: the client's Host with its DB port.
        /// </summary>
        public static string GetHostAndPort()
        {
            return ClientConstants.host + ":" + ClientConstants.DBPort;
        }

        /// <summary>
        /// 账套备份的默认目录
        /// </summary>
        public static string GPath { get; set; }

        /// <summary>
        /// The version type of the installed product (its build information).
        /// </summary>
        public static VersionTypeEnum GetSetupVersion()
        {
            ProductBuildInfo info = ServiceFactory.getService<IBuildInfo>().GetProductBuildInfo();
            return info == null ? default(VersionTypeEnum) : info.VersionType;
        }

        /// <summary>
        /// The new data source the account service gives an account of this number restored as a
        /// new account.
        /// </summary>
        public string GetNewDsName(string accNum)
        {
            return ServiceFactory.getService<IAccount>().GetNewDsName(accNum);
        }

        /// <summary>
        /// The product version number of the installed patch.
        /// </summary>
        public static string GetPatchVersionNum()
        {
            PatchBuildInfo info = ServiceFactory.getService<IBuildInfo>().GetPatchBuildInfo();
            return info == null ? null : info.PatchVersion;
        }

        /// <summary>
        /// The data source (database) of the account of this number; null when there is none.
        /// </summary>
        public string GetDsName(string accNum)
        {
            AccountStruct account = ServiceFactory.getService<IAccount>().GetAccountByAccNum(accNum);
            return account == null ? null : account.DsName;
        }
    }
}
