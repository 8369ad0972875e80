namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// 缓存级别（ICacheService）：全部、会话缓存、临时
    /// </summary>
    public enum CacheLevel
    {
        All,
        SessionCache,
        Temp
    }
}
