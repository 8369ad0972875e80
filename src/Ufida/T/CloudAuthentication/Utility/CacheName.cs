namespace Ufida.T.CloudAuthentication.Utility
{
    /// <summary>
    /// The caches CacheUtility keeps.
    /// </summary>
    public enum CacheName
    {
        /// <summary>
        /// 本地缓存: kept in this process.
        /// </summary>
        LOCALCACHE
    }
}
