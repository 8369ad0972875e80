using System.Collections.Concurrent;

namespace Ufida.T.CloudAuthentication.Utility
{
    /// <summary>
    /// 缓存工具: string entries by key, in the named cache.
    /// </summary>
    public static class CacheUtility
    {
        private static readonly ConcurrentDictionary<CacheName, ConcurrentDictionary<string, string>> Caches = new ConcurrentDictionary<CacheName, ConcurrentDictionary<string, string>>();

        /// <summary>
        /// The entry, null when the cache has none.
        /// </summary>
        public static string Get(CacheName cacheName, string key)
        {
            string value;
            return Caches.GetOrAdd(cacheName, n => new ConcurrentDictionary<string, string>()).TryGetValue(key, out value) ? value : null;
        }

        public static void Set(CacheName cacheName, string key, string value)
        {
            Caches.GetOrAdd(cacheName, n => new ConcurrentDictionary<string, string>())[key] = value;
        }
    }
}
