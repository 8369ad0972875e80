using System;

namespace Ufida.T.EAP.Cache.CacheIntf
{
    /// <summary>
    /// A cache of values by region and key.
    /// </summary>
    public interface IDataCache
    {
        /// <summary>
        /// The value, null when the key holds none or it expired.
        /// </summary>
        object GetFromCache(string region, string key);

        /// <summary>
        /// Keeps the value for the given time. The two flags are those of the shared cache
        /// (whether its expiry slides with each read, whether it replaces a kept value).
        /// </summary>
        void AddToCache(string region, string key, object value, bool slidingExpiration, bool replace, TimeSpan expiry);

        void RemoveFromCache(string region, string key);
    }
}
