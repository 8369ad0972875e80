namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// Token values of special sign-ins.
    /// </summary>
    public sealed class TokenService
    {
        /// <summary>
        /// The cuid of tokens of back-office administrators, who sign in only to the back office.
        /// </summary>
        public const string BackstageManagement = "BackstageManagement";

        private TokenService()
        {
        }
    }
}
