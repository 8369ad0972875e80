namespace Ufida.T.EAP.Aop.Profile
{
    /// <summary>
    /// The markers of a client's connection request: a request that starts with APPLY_HEAD is an
    /// application's probe; the user agent follows APPLY_TIER.
    /// </summary>
    public sealed class ResourceBook
    {
        public const string APPLY_HEAD = "APPLY";
        public const string APPLY_TIER = "|AGENT|";

        private ResourceBook()
        {
        }
    }
}
