namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// 会话缓存获得工厂
    /// </summary>
    public static class SessionCacheHelper
    {
        /// <summary>
        /// 获得用户缓存: the cache of the current session (kept in its session state).
        /// </summary>
        public static CacheBase UserCache
        {
            get
            {
                return UserSessionCacheImp.Instance;
            }
        }
    }
}
