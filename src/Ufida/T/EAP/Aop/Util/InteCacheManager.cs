using System.Collections;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The rest of InteCacheManager: the marker of a cache table and the client caches that a
    /// call's answer asks to refresh.
    /// </summary>
    public sealed partial class InteCacheManager
    {
        /// <summary>
        /// The keys of a cache table's own entries.
        /// </summary>
        public sealed class CacheTableKeys
        {
            /// <summary>
            /// Marks a table made by getMemoryCache.
            /// </summary>
            public const string OnlyOneMark = "__OnlyOneMark__";

            private CacheTableKeys()
            {
            }
        }

        /// <summary>
        /// The cache proxy tables reset while a call is processed.
        /// </summary>
        public sealed class RefreshCache
        {
            private readonly Hashtable resetProcessed = Hashtable.Synchronized(new Hashtable());

            public Hashtable getCacheProxyTableResetProcessed()
            {
                return resetProcessed;
            }
        }

        private static readonly RefreshCache refreshCache = new RefreshCache();

        public static RefreshCache getRefreshCache()
        {
            return refreshCache;
        }

        /// <summary>
        /// Forgets the reset tables once their refresh has been sent.
        /// </summary>
        public static void resetRedisCache()
        {
            refreshCache.getCacheProxyTableResetProcessed().Clear();
        }
    }
}
