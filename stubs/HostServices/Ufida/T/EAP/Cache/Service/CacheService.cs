// Stand-in for the server's cache of business data (a host service, not rebuilt): the values are
// kept in this process by key, whatever their data type and cache level, until deleted.
using System.Collections.Concurrent;
using Ufida.T.EAP.Cache.Interface;
using Ufida.T.EAP.VCache;

namespace Ufida.T.EAP.Cache.Service
{
    public class CacheService : ICacheService
    {
        private static readonly ConcurrentDictionary<string, object> values = new ConcurrentDictionary<string, object>();

        public void Set(string key, object value, DataType dataType, CacheLevel level)
        {
            values[key] = value;
        }

        public object Get(string key, DataType dataType, CacheLevel level)
        {
            object value;
            values.TryGetValue(key, out value);
            return value;
        }

        public void Delete(string key, DataType dataType, CacheLevel level)
        {
            object value;
            values.TryRemove(key, out value);
        }

        public void Set(string key, object value, DataType dataType)
        {
            Set(key, value, dataType, CacheLevel.All);
        }

        public object Get(string key, DataType dataType)
        {
            return Get(key, dataType, CacheLevel.All);
        }
    }
}
