using System.Collections.Concurrent;

namespace Ufida.T.EAP.Data
{
    /// <summary>
    /// The values read from the data warehouse database, by key.
    /// </summary>
    public sealed class DWDBCache
    {
        private static readonly ConcurrentDictionary<string, object> values = new ConcurrentDictionary<string, object>();

        private DWDBCache()
        {
        }

        public static bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void Insert(string key, object value)
        {
            values[key] = value;
        }

        public static object Get(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? value : null;
        }
    }
}
