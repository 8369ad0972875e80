/*
 * Fronts a Redis store reached through one static IRedisAccessor, which Init loads lazily under a
 * process-wide ReaderWriterLock; it also hands out per-session in-memory caches. Instance members
 * scope keys to one cache name plus the current thread's culture through GenerateCacheKey. Static
 * members work on raw keys or store-wide patterns. Constructing an instance triggers the first
 * Init, and most members that find the accessor null call Init again before using it. The
 * getMemoryCache overloads keep ICache objects in a ConcurrentDictionary on
 * AppSession.Current.Cache and fall back to fresh, unshared caches when none is stored.
 */
namespace Ufida.T.EAP.VCache
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using Ufida.T.EAP.Common;
    using Ufida.T.EAP.Core;
    using Ufida.T.EAP.Data;
    using Ufida.T.EAP.Logging;
    using Ufida.T.EAP.RedisTool.Interface;

    public sealed partial class RedisCacheManager
    {
        private static readonly ILog Log = LogFactory.getInstance().getLogger(typeof(RedisCacheManager).Name);
        private static IRedisAccessor redisAccessor = null;
        /// <summary>
        /// Only marks that Init has run; it holds a marker string, not an instance.
        /// </summary>
        private static object INSTANCE = null;
        /// <summary>
        /// Shared by all instances: the two-argument constructor records its resolved name here and
        /// reuses it for global caches.
        /// </summary>
        private static string CacheManagerName;
        /// <summary>
        /// Guards initialization only; the Redis reads and writes further down take no lock.
        /// </summary>
        private static ReaderWriterLock rwl = new ReaderWriterLock();
        internal readonly string CacheName;
        private static readonly JsonSerializerSettings setting = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        private static void Init()
        {
            try
            {
                // 0x1388 is a 5000 ms wait for the writer lock. The null checks are repeated
                // because another thread may have finished Init while this one waited.
                rwl.AcquireWriterLock(0x1388);
                if ((INSTANCE == null) || (redisAccessor == null))
                {
                    // If fetching the accessor throws, the exception is logged below and INSTANCE
                    // stays unset, so the next constructor tries Init again.
                    redisAccessor = UFRedisApplication.Instance.RedisAccessor;
                    if (redisAccessor == null)
                    {
                        Log.Debug("[ERROR] Cache Manager Init  ==redisAccessor : null");
                    }
                    // Initialisation is marked done even when the accessor is null. A later
                    // Init tries to load the accessor again while it is still null.
                    INSTANCE = "init_finish";
                    Log.Debug("【OK】 Cache Manager Init Finish.");
                }
            }
            catch (Exception exception)
            {
                Log.Debug("【ERROR】 Cache Manager  Init  " + exception.Message);
                Log.Debug("【ERROR】 Cache Manager  Init  " + exception.StackTrace);
            }
            finally
            {
                rwl.ReleaseWriterLock();
            }
        }

        internal RedisCacheManager(string name)
        {
            try
            {
                rwl.AcquireReaderLock(0x1388);
                if (INSTANCE == null)
                {
                    // The reader lock is dropped first because Init takes the writer lock, and a
                    // thread holding a reader lock on a ReaderWriterLock would wait on itself in
                    // AcquireWriterLock. The lock is taken again afterwards so that the finally
                    // block has a reader lock to release.
                    rwl.ReleaseReaderLock();
                    Init();
                    rwl.AcquireReaderLock(0x1388);
                }
                this.CacheName = name;
            }
            catch (Exception exception)
            {
                Log.Debug("[ERROR] Cache Manager  Init  " + exception.Message);
                Log.Debug("[ERROR] Cache Manager  Init  " + exception.StackTrace);
            }
            finally
            {
                rwl.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// With globalCache true, the name comes from CacheManagerName and cacheName is ignored;
        /// the result is written back to CacheManagerName at the end. Example: new
        /// RedisCacheManager(false, "A") records "A", and a later new RedisCacheManager(true, "B")
        /// gets the name "A".
        /// </summary>
        internal RedisCacheManager(bool globalCache, string cacheName)
        {
            try
            {
                rwl.AcquireReaderLock(0x1388);
                if (INSTANCE == null)
                {
                    rwl.ReleaseReaderLock();
                    Init();
                    rwl.AcquireReaderLock(0x1388);
                }
                if (globalCache)
                {
                    this.CacheName = CacheManagerName;
                }
                else
                {
                    this.CacheName = cacheName;
                }
            }
            catch (Exception exception)
            {
                Log.Debug("[ERROR] Cache Manager  Init  " + exception.Message);
                Log.Debug("[ERROR] Cache Manager  Init  " + exception.StackTrace);
            }
            finally
            {
                rwl.ReleaseReaderLock();
            }
            // Assigning again outside the lock gives a non-global instance its name even if the
            // locked block failed before the assignment.
            if (!globalCache)
            {
                this.CacheName = cacheName;
            }
            // If no non-global instance has been built yet, a global one finds and records null
            // here.
            CacheManagerName = this.CacheName;
        }

        /// <summary>
        /// Example: cache name "Menu" on a thread whose culture is zh-CN gives "Menu_zh-CN". Under
        /// the invariant culture, whose name is empty, it gives "Menu_". Instance members append
        /// the item key with no separator, so item "A" becomes "Menu_zh-CNA".
        /// </summary>
        private static string GenerateCacheKey(string cacheName)
        {
            return (cacheName + "_" + System.Threading.Thread.CurrentThread.CurrentCulture.Name);
        }

        /// <summary>
        /// Lists every key in the store, not only keys written through this class.
        /// </summary>
        public static List<string> CachesKeys
        {
            get
            {
                return GetKeys("*");
            }
        }

        public static void RemoveCache(string cacheName)
        {
            // A trailing wildcard matches every key under this cache name.
            string subNamePattern = cacheName + "_*";
            // GetKeys runs Init first if the accessor is null, and its pattern covers every
            // culture. Matching keys are deleted one request at a time.
            foreach (string key in GetKeys(subNamePattern))
            {
                redisAccessor.DeleteString(key);
            }
        }

        public static void RemoveCache(string cacheName, string[] keys)
        {
            // Removes the given items from the current culture's keys only. Init is not called
            // here, so with no accessor loaded nothing happens. The INSTANCE check runs after the
            // deletes and only logs.
            if (redisAccessor != null)
            {
                foreach (string str in keys)
                {
                    redisAccessor.DeleteString(GenerateCacheKey(cacheName) + str);
                }
                if (INSTANCE == null)
                {
                    Log.Debug("[ERROR] 执行操作时Cache Manager应该已经完成初始化操作。操作无效");
                }
            }
        }

        public static void RemoveCaches(List<string> cacheNames)
        {
            if (redisAccessor != null)
            {
                for (int i = 0; i < cacheNames.Count; i++)
                {
                    // Each name is cleared as a region, meaning keys of the form name::..., not
                    // the name_culture keys that the instance members write.
                    RemoveRegionCache(cacheNames[i].ToString());
                }
                if (INSTANCE == null)
                {
                    Log.Debug("[ERROR] 执行操作时Cache Manager应该已经完成初始化操作。操作无效");
                }
            }
        }

        public static void RemoveRegionCache(string cacheName)
        {
            // GenerateCacheKey never produces "::", so this pattern reaches only keys whose full
            // text the caller chose, for example through StringSet.
            string subNamePattern = cacheName + "::*";
            foreach (string key in GetKeys(subNamePattern))
            {
                redisAccessor.DeleteString(key);
            }
        }

        public static void ClearAllExceptORM(string dsName)
        {
            foreach (string key in GetKeys("*"))
            {
                // Keys with any of these four prefixes survive every call.
                if ((!key.StartsWith("Ufida.T.DB.IMM.") && !key.StartsWith("system.reflection.assembly.")) && (!key.StartsWith("IRMPolicyProvider::") && !key.StartsWith("SynDataExecutor:")))
                {
                    // With no data source name, every other key is deleted; otherwise only keys
                    // ending in "_" plus that name are deleted. Example: with dsName "DS1",
                    // "Menu_DS1" is deleted and "Menu_zh-CN" is kept.
                    if ((dsName == null) || dsName.Equals(""))
                    {
                        redisAccessor.DeleteString(key);
                    }
                    else if (key.EndsWith("_" + dsName))
                    {
                        redisAccessor.DeleteString(key);
                    }
                }
            }
        }

        public static void ClearAll()
        {
            try
            {
                List<string> list = GetKeys("*");
                if (list == null)
                {
                    Log.Debug("【Error RedisManager】=== CachesKeys is Empty");
                }
                else
                {
                    string[] keys = list.ToArray();
                    // All keys go out in a single Delete request. Errors, including a null
                    // accessor after Init, are caught and logged below.
                    redisAccessor.Delete(keys);
                }
            }
            catch (Exception exception)
            {
                Log.Debug(exception);
                Log.Debug("【ERROR RedisManager】 in ClearAll Func");
            }
        }

        public static ICache getMemoryCache(string cacheName)
        {
            return getMemoryCache(cacheName, CacheType.HashtableCache);
        }

        /// <summary>
        /// Once a session holds a cache under this name, later calls get that same instance back,
        /// and the cacheType they pass is not consulted.
        /// </summary>
        public static ICache getMemoryCache(string cacheName, CacheType cacheType)
        {
            Log.Debug("cacheName=" + cacheName);
            ICache cache = null;
            if (Ufida.T.EAP.Core.AppSession.Current != null)
            {
                if (Ufida.T.EAP.Core.AppSession.Current.Cache == null)
                {
                    Ufida.T.EAP.Core.AppSession.Current.Cache = new ConcurrentDictionary<string, ICache>();
                }
                ConcurrentDictionary<string, ICache> sessionCaches = Ufida.T.EAP.Core.AppSession.Current.Cache as ConcurrentDictionary<string, ICache>;
                // If the session Cache holds some other type, sessionCaches is null and the fallback
                // below is used.
                if (sessionCaches != null && !sessionCaches.TryGetValue(cacheName, out cache))
                {
                    Log.Debug("缓存不在直接生成。" + cacheName);
                    Log.Debug("session=" + Ufida.T.EAP.Core.AppSession.Current.GetHashCode());
                    // CacheType.Session is also served by a HashtableCache. Any other type leaves
                    // cache null and falls through to the code below.
                    switch (cacheType)
                    {
                        case CacheType.HashtableCache:
                        case CacheType.Session:
                            cache = new HashtableCache(cacheName);
                            break;

                        case CacheType.LRUCache:
                            cache = new LRUCache(cacheName);
                            break;
                    }
                    if (cache != null)
                    {
                        // GetOrAdd returns whichever cache was stored first, so two threads
                        // creating the same name at once end up with one instance.
                        cache = sessionCaches.GetOrAdd(cacheName, cache);
                    }
                }
            }
            if (cache == null)
            {
                // The instance is discarded; constructing it only runs Init if that has not
                // happened yet.
                new RedisCacheManager(cacheName);
                if (cacheType == CacheType.LRUCache)
                {
                    // 0x2710 is 10000 entries. Caches built here are not stored anywhere, so each
                    // call that reaches this point returns a new, empty cache.
                    int cacheSize = 0x2710;
                    return new LRUCache(cacheName, cacheSize);
                }
                cache = new HashtableCache(cacheName);
            }
            return cache;
        }

        /// <summary>
        /// cacheSize is not passed on, so LRU caches get 10000 entries either way.
        /// </summary>
        public static ICache getMemoryCache(string cacheName, CacheType cacheType, int cacheSize)
        {
            return getMemoryCache(cacheName, cacheType);
        }

        public static void SetMemoryCache(string cacheName, ICache cacheData)
        {
            Log.Debug("for SetMemoryCache");
            if ((Ufida.T.EAP.Core.AppSession.Current != null) && (Ufida.T.EAP.Core.AppSession.Current.Cache == null))
            {
                Ufida.T.EAP.Core.AppSession.Current.Cache = new ConcurrentDictionary<string, ICache>();
            }
            // The exact-type check skips a Cache of any other type, subclasses included. Without a
            // session nothing is stored; otherwise any entry already under cacheName is replaced.
            if ((Ufida.T.EAP.Core.AppSession.Current != null) && (Ufida.T.EAP.Core.AppSession.Current.Cache.GetType() == typeof(ConcurrentDictionary<string, ICache>)))
            {
                Log.Debug("========================设置缓存=============================");
                (Ufida.T.EAP.Core.AppSession.Current.Cache as ConcurrentDictionary<string, ICache>)[cacheName] = cacheData;
            }
        }

        public static ICache GetCache(string cacheName)
        {
            // Unlike most accessor members, this does not call Init, so it returns null until
            // something else has loaded the accessor.
            if (redisAccessor == null)
            {
                Log.Debug("RedisAccessor Be Null");
                return null;
            }
            string cacheKey = GenerateCacheKey(cacheName);
            if (redisAccessor.ContainsKey(cacheKey))
            {
                ICache cache = redisAccessor.GetObject<ICache>(cacheKey);
                // The lookup key is culture-qualified, so a cache stored under another culture is
                // not found. The name is set on the deserialized cache before it is returned.
                cache.CacheName = cacheName;
                return cache;
            }
            return null;
        }

        /// <summary>
        /// Instance string access is scoped by GenerateCacheKey, while StringGet and StringSet
        /// below use the key exactly as given. If Init still leaves the accessor null, the call
        /// after it throws NullReferenceException.
        /// </summary>
        public string GetString(string key)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            return redisAccessor.GetString(GenerateCacheKey(this.CacheName) + key);
        }

        public bool SetString(string key, string value)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            return redisAccessor.SetString(GenerateCacheKey(this.CacheName) + key, value);
        }

        public static string StringGet(string key)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            return redisAccessor.GetString(key);
        }

        public static bool StringSet(string key, string value)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            return redisAccessor.SetString(key, value);
        }

        public static bool Remove(string key)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            return redisAccessor.DeleteString(key);
        }

        /// <summary>
        /// The pattern goes straight to the accessor, so it matches across the whole store rather
        /// than within one cache name.
        /// </summary>
        public static List<string> GetKeys(string pattern)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            return redisAccessor.Keys(pattern);
        }

        internal bool ContainsKey(string key)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            return redisAccessor.ContainsKey(GenerateCacheKey(this.CacheName) + key);
        }

        internal IList<string> Keys
        {
            get
            {
                if (redisAccessor == null)
                {
                    Init();
                }
                // Matches this cache's keys for the current culture only.
                return redisAccessor.Keys(GenerateCacheKey(this.CacheName) + "*");
            }
        }

        internal bool Delete(string key)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            return redisAccessor.DeleteString(GenerateCacheKey(this.CacheName) + key);
        }

        /// <summary>
        /// Every key gets the prefix, and the whole set is deleted in one request; the return value
        /// is whatever the accessor's Delete reports.
        /// </summary>
        internal long Delete(string[] keys)
        {
            if (redisAccessor == null)
            {
                Init();
            }
            List<string> list = new List<string>();
            foreach (string str in keys)
            {
                list.Add(GenerateCacheKey(this.CacheName) + str);
            }
            return redisAccessor.Delete(list.ToArray());
        }

        internal object this[string key]
        {
            get
            {
                if (redisAccessor == null)
                {
                    Init();
                }
                // A missing key is answered with null before any deserialization. Each read
                // therefore makes two calls to the accessor.
                if (!redisAccessor.ContainsKey(GenerateCacheKey(this.CacheName) + key))
                {
                    return null;
                }
                return redisAccessor.GetObject<object>(GenerateCacheKey(this.CacheName) + key);
            }
            set
            {
                if (redisAccessor == null)
                {
                    Init();
                }
                string prefix = GenerateCacheKey(this.CacheName);
                // Values are stored with SetObject<object>, and the getter reads them back as
                // object.
                redisAccessor.SetObject<object>(prefix + key, value);
            }
        }

        private string O2Json(object o)
        {
            // Produces single-line JSON that omits members whose value is null.
            return JsonConvert.SerializeObject(o, Newtonsoft.Json.Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        internal void Clear()
        {
            // Deletes only this cache's keys, those under its name and the current culture.
            foreach (string key in this.Keys)
            {
                redisAccessor.DeleteString(key);
            }
        }
    }
}
