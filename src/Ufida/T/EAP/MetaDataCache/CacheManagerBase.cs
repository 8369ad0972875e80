using System.Collections.Concurrent;

namespace Ufida.T.EAP.MetaDataCache
{
    /// <summary>
    /// The process's caches of metadata by name (e.g. CacheManager.CACHE_METADATA), which the
    /// metadata engine adds when it loads.
    /// </summary>
    public static class CacheManagerBase
    {
        private static readonly ConcurrentDictionary<string, object> caches = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// The cache of the name, default when none was added.
        /// </summary>
        public static T GetCache<T>(string name) where T : class
        {
            object cache;
            return caches.TryGetValue(name, out cache) ? cache as T : null;
        }

        public static void AddCache(string name, object cache)
        {
            caches[name] = cache;
        }
    }
}
