using System.Collections.Concurrent;

namespace Lanmeria.TP.EAP
{
    /// <summary>
    /// The cache that the processes of the product share, by key. Here the one process holds it.
    /// </summary>
    public static class DistributedCacheHelper
    {
        private static readonly ConcurrentDictionary<string, object> cache = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// The cached object, null when the key holds none.
        /// </summary>
        public static object GetDistributedCache(string key)
        {
            object value;
            return cache.TryGetValue(key, out value) ? value : null;
        }

        public static void UpdateDistributedCache(string key, object value)
        {
            cache[key] = value;
        }
    }
}
