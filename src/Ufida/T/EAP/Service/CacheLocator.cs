namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The cache broker of the server: it asks no client cache to be refreshed.
    /// </summary>
    public sealed class CacheLocator : IInteCacheBroker
    {
        private static readonly CacheLocator broker = new CacheLocator();

        private CacheLocator()
        {
        }

        public static IInteCacheBroker CacheBrokerInstance
        {
            get { return broker; }
        }

        public bool isEmployCache { get; set; }

        public string cachecataoflist
        {
            get { return ""; }
        }

        public string ClassName
        {
            get { return ""; }
        }
    }
}
