using System;
using System.Collections.Concurrent;
using Ufida.T.EAP.Cache.CacheIntf;

namespace Ufida.T.EAP.Cache.Client
{
    /// <summary>
    /// The data cache of this process.
    /// </summary>
    public static class CacheAccess
    {
        private static readonly DataCache cache = new DataCache();

        public static IDataCache GetDataCache()
        {
            return cache;
        }

        private class DataCache : IDataCache
        {
            private readonly ConcurrentDictionary<string, Entry> entries = new ConcurrentDictionary<string, Entry>();

            public object GetFromCache(string region, string key)
            {
                Entry entry;
                if (!entries.TryGetValue(region + "/" + key, out entry))
                {
                    return null;
                }
                if (entry.Expires < DateTime.Now)
                {
                    entries.TryRemove(region + "/" + key, out entry);
                    return null;
                }
                if (entry.Sliding)
                {
                    entry.Expires = DateTime.Now + entry.Expiry;
                }
                return entry.Value;
            }

            public void AddToCache(string region, string key, object value, bool slidingExpiration, bool replace, TimeSpan expiry)
            {
                Entry entry = new Entry { Value = value, Sliding = slidingExpiration, Expiry = expiry, Expires = DateTime.Now + expiry };
                if (replace)
                {
                    entries[region + "/" + key] = entry;
                }
                else
                {
                    entries.TryAdd(region + "/" + key, entry);
                }
            }

            public void RemoveFromCache(string region, string key)
            {
                Entry entry;
                entries.TryRemove(region + "/" + key, out entry);
            }

            private class Entry
            {
                public object Value;
                public bool Sliding;
                public TimeSpan Expiry;
                public DateTime Expires;
            }
        }
    }
}
