/*
 * Keeps named in-memory caches as static state of a partial class. HasCache, Count and RemoveCache
 * work on the local caches dictionary. getMemoryCache reads and fills MemCacheManager instead,
 * creating a Hashtable on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Util;

namespace Ufida.T.EAP.Aop.Util
{
    public sealed partial class InteCacheManager
    {
        #region single/cache

        private static Dictionary<String, Hashtable> caches = new Dictionary<String, Hashtable>();
        private static InteCacheManager INSTANCE = new InteCacheManager();

        public static bool HasCache(String cacheName) {
            return caches.ContainsKey(cacheName);
        }

        public static int Count {
            get {
                return caches.Count;
            }
        }

        public static void RemoveCache(String cacheName) {
            caches.Remove(cacheName);
        }

        public static Hashtable getMemoryCache(String cacheName)
        {
            Hashtable cache = null;
                cache = (Hashtable)MemCacheManager.getInstance().getCache(cacheName);
                if (cache == null)
                {
                    cache = new Hashtable();
					// A new cache is seeded with the OnlyOneMark key mapped to null before it is
					// stored, so it is never empty.
					cache.Add(InteCacheManager.CacheTableKeys.OnlyOneMark, null);
					MemCacheManager.getInstance().putCache(cacheName, cache);
                }
            return cache;
        }

        #endregion

        #region constructor

        public InteCacheManager() {
        }

        #endregion
    }
}
