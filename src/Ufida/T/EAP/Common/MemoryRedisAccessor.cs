using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Ufida.T.EAP.RedisTool.Interface;

namespace Ufida.T.EAP.Common
{
    /// <summary>
    /// The store of the caches when no Redis server is configured: the same entries kept in
    /// this process, each until its expiry.
    /// </summary>
    public class MemoryRedisAccessor : IRedisAccessor
    {
        private readonly ConcurrentDictionary<string, KeyValuePair<object, DateTime>> entries = new ConcurrentDictionary<string, KeyValuePair<object, DateTime>>();

        public bool ContainsKey(string key)
        {
            KeyValuePair<object, DateTime> entry;
            if (!entries.TryGetValue(key, out entry))
            {
                return false;
            }
            if (entry.Value < DateTime.Now)
            {
                entries.TryRemove(key, out entry);
                return false;
            }
            return true;
        }

        public string GetString(string key)
        {
            return GetObject<object>(key) as string;
        }

        public bool SetString(string key, string value)
        {
            return SetObject(key, value);
        }

        public bool DeleteString(string key)
        {
            KeyValuePair<object, DateTime> entry;
            return entries.TryRemove(key, out entry);
        }

        public long Delete(string[] keys)
        {
            return keys.Count(DeleteString);
        }

        /// <summary>
        /// The keys matching the pattern, where * stands for any text.
        /// </summary>
        public List<string> Keys(string pattern)
        {
            Regex regex = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*") + "$");
            return entries.Keys.Where(k => regex.IsMatch(k) && ContainsKey(k)).ToList();
        }

        public T GetObject<T>(string key)
        {
            KeyValuePair<object, DateTime> entry;
            if (ContainsKey(key) && entries.TryGetValue(key, out entry) && entry.Key is T)
            {
                return (T)entry.Key;
            }
            return default(T);
        }

        public bool SetObject<T>(string key, T value)
        {
            entries[key] = new KeyValuePair<object, DateTime>(value, DateTime.MaxValue);
            return true;
        }

        public bool Put(string key, string value, TimeSpan expiry)
        {
            entries[key] = new KeyValuePair<object, DateTime>(value, DateTime.Now + expiry);
            return true;
        }
    }
}
