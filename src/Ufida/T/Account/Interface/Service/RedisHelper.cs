namespace Ufida.T.Account.Interface.Service
{
    using Ufida.T.Account.Interface.Model;
    using Ufida.T.EAP.Cache.Redis;

    /// <summary>
    /// 从Redis读会话
    /// </summary>
    public static class RedisHelper
    {
        /// <summary>
        /// 会话号对应的用户；库不可用时为null
        /// </summary>
        public static RedisResult<T> GetUserInfoBySessionID<T>(string sessionId, string db)
        {
            RedisCacheClient client = RedisCacheClientFactory.Instance.Manager.GetClient(db);
            return client == null ? null : new RedisResult<T> { Result = client.GetEntity<T>(sessionId) };
        }

        /// <summary>
        /// 会话号对应的用户（JSON）；库不可用时为null
        /// </summary>
        public static RedisResult<string> GetSessionIDBySessionID(string sessionId, string db)
        {
            RedisCacheClient client = RedisCacheClientFactory.Instance.Manager.GetClient(db);
            return client == null ? null : new RedisResult<string> { Result = client.GetEntity<string>(sessionId) };
        }
    }
}
