using System.Collections.Generic;
using System.Linq;

namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// The rest of RedisCacheManager: the shared manager of the Redis-backed caches and the names
    /// they read and write entries by.
    /// </summary>
    public sealed partial class RedisCacheManager
    {
        private static RedisCacheManager instance;

        /// <summary>
        /// The manager of entries kept under their keys as given.
        /// </summary>
        internal static RedisCacheManager Instance
        {
            get { return instance ?? (instance = new RedisCacheManager(true, "")); }
        }

        internal object GetObject(string key)
        {
            return this[key];
        }

        internal void PutObject(string key, object value)
        {
            this[key] = value;
        }

        internal void Put(string key, string value)
        {
            SetString(key, value);
        }

        internal string Get(string key)
        {
            return GetString(key);
        }

        internal bool Exists(string key)
        {
            return ContainsKey(key);
        }

        /// <summary>
        /// The keys under the prefix.
        /// </summary>
        internal IList<string> GetAllKeys(string prefix)
        {
            return Keys.Where(k => k.StartsWith(GenerateCacheKey(this.CacheName) + prefix)).ToList();
        }

        internal void RemoveAllKeys(string prefix)
        {
            foreach (string key in GetAllKeys(prefix))
            {
                redisAccessor.DeleteString(key);
            }
        }
    }
}
