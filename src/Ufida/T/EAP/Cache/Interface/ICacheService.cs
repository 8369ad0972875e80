namespace Ufida.T.EAP.Cache.Interface
{
    /// <summary>
    /// 缓存服务: the server's cache of business data.
    /// </summary>
    public interface ICacheService
    {
        /// <summary>
        /// 缓存一个值
        /// </summary>
        void Set(string key, object value, DataType dataType, Ufida.T.EAP.VCache.CacheLevel level);

        /// <summary>
        /// 缓存的值；没有时为 null
        /// </summary>
        object Get(string key, DataType dataType, Ufida.T.EAP.VCache.CacheLevel level);

        /// <summary>
        /// 删除缓存的值
        /// </summary>
        void Delete(string key, DataType dataType, Ufida.T.EAP.VCache.CacheLevel level);

        void Set(string key, object value, DataType dataType);

        object Get(string key, DataType dataType);
    }
}
