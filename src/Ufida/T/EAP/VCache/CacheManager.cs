using System.Collections.Concurrent;
using Ufida.T.EAP.Core;

namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// The caches of the current session, as RedisCacheManager keeps them.
    /// </summary>
    public sealed class CacheManager
    {
        private CacheManager()
        {
        }

        public static ICache getMemoryCache(string cacheName, CacheType cacheType)
        {
            return RedisCacheManager.getMemoryCache(cacheName, cacheType);
        }

        public static ICache getMemoryCache(string cacheName)
        {
            return RedisCacheManager.getMemoryCache(cacheName);
        }

        public static void SetMemoryCache(string cacheName, ICache cacheData)
        {
            RedisCacheManager.SetMemoryCache(cacheName, cacheData);
        }

        /// <summary>
        /// Whether the current session holds a memory cache of this name.
        /// </summary>
        public static bool HasCache(string cacheName)
        {
            ConcurrentDictionary<string, ICache> caches = SessionCaches;
            return caches != null && caches.ContainsKey(cacheName);
        }

        /// <summary>
        /// Drops the current session's memory cache of this name.
        /// </summary>
        public static void RemoveCache(string cacheName)
        {
            ConcurrentDictionary<string, ICache> caches = SessionCaches;
            ICache removed;
            if (caches != null)
            {
                caches.TryRemove(cacheName, out removed);
            }
        }

        private static ConcurrentDictionary<string, ICache> SessionCaches
        {
            get
            {
                AppSession session = AppSession.Current;
                return session == null ? null : session.Cache as ConcurrentDictionary<string, ICache>;
            }
        }
    }
}
