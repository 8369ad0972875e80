using System.Configuration;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Portal.login
{
    /// <summary>
    /// Signs a remote caller in. Signing in is the host's service, which is not rebuilt here: only
    /// the one user the site is configured for (appSettings SignIn.User) is known; the password
    /// cannot be checked and is only required.
    /// </summary>
    public class L_login_impl
    {
        public LoginStatus login(string user, string password, out string message)
        {
            string known = ConfigurationManager.AppSettings["SignIn.User"];
            if (!string.IsNullOrEmpty(known) && known == user && !string.IsNullOrEmpty(password))
            {
                message = "";
                return LoginStatus.Success;
            }
            message = "unknown user " + user;
            return LoginStatus.Failed;
        }
    }
}
