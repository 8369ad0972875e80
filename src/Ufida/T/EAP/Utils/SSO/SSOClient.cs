using Ufida.T.EAP.Utils.SSO.DTO;

namespace Ufida.T.EAP.Utils.SSO
{
    /// <summary>
    /// A client of the single sign-on: the account and product it signs in for, and the token
    /// server that gives the token.
    /// </summary>
    public class SSOClient
    {
        /// <param name="autoLogin">Whether the token is for an automatic login.</param>
        public SSOClient(bool autoLogin)
        {
            AutoLogin = autoLogin;
        }

        public bool AutoLogin { get; private set; }
        public string AccountNumber { get; set; }
        public string AppCode { get; set; }
        public string CardNumber { get; set; }
        public string CSPCode { get; set; }
        public string Domain { get; set; }
        public string GUID { get; set; }
        public string ProductSN { get; set; }
        public string Version { get; set; }
        public string SubVersion { get; set; }
        public bool LogAccess { get; set; }
        public string TokenServerUri { get; set; }
        public string AuthorizeService { get; set; }
        public string AuthorizeMethod { get; set; }

        /// <summary>
        /// The token the sign-on service gives the client; one without an address when it gives
        /// none.
        /// </summary>
        public SSOToken SSOApplyToken()
        {
            return BusinessHelper.GetService<ISSOService>().ApplyToken(this) ?? new SSOToken();
        }
    }
}
