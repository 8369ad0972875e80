namespace Ufida.T.EAP.Cache
{
    using System;
    using Ufida.T.EAP.Cache.Redis;

    /// <summary>
    /// Redis中的会话缓存
    /// </summary>
    public static class CacheManager
    {
        /// <summary>
        /// The name of the entities' metadata cache (CacheManagerBase).
        /// </summary>
        public const string CACHE_METADATA = "Metadata";

        /// <summary>
        /// 会话库（0号库）不可用
        /// </summary>
        public static bool RedisInvalid
        {
            get { return RedisCacheClientFactory.Instance.Manager.GetClient("0") == null; }
        }

        /// <summary>
        /// 把用户（JSON）存入会话库
        /// </summary>
        public static void PersistUserInfoToRedis(string key, string userInfoJson, TimeSpan? expiry)
        {
            RedisCacheClient client = RedisCacheClientFactory.Instance.Manager.GetClient("0");
            if (client != null)
            {
                client.SetEntity(key, userInfoJson, expiry);
            }
        }
    }
}
