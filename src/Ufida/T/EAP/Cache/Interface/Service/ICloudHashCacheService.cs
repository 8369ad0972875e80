using System;

namespace Ufida.T.EAP.Cache.Interface.Service
{
    /// <summary>
    /// 云端哈希缓存: hashes of fields kept in the cloud's cache.
    /// </summary>
    public interface ICloudHashCacheService
    {
        /// <summary>
        /// Sets field of the hash key to value, kept for expiry; description says what it holds.
        /// </summary>
        void SetValue(string key, string field, string value, TimeSpan expiry, string description);
    }
}
