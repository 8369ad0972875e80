using Ufida.T.EAP.Aop.Client;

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
    }
}
