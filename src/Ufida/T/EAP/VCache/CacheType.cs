namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// The kind of in-process cache CacheManager.getMemoryCache makes.
    /// </summary>
    public enum CacheType
    {
        HashtableCache,
        LRUCache,
        Session
    }
}
