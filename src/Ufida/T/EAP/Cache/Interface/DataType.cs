namespace Ufida.T.EAP.Cache.Interface
{
    /// <summary>
    /// 缓存值的类型（ICacheService）
    /// </summary>
    public enum DataType
    {
        String,
        Memcached,
        Volatile,
        Integer
    }
}
