namespace Ufida.T.EAP.Aop.Spec
{
    /// <summary>
    /// The keys of a session's attributes.
    /// </summary>
    public sealed class ISessionConsts
    {
        /// <summary>
        /// The signed-in user (UserInfo).
        /// </summary>
        public const string SESSION_USER = "SESSION_USER";

        private ISessionConsts()
        {
        }
    }
}
