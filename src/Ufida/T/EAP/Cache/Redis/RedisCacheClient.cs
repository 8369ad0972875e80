namespace Ufida.T.EAP.Cache.Redis
{
    using System;
    using Newtonsoft.Json;
    using Ufida.T.EAP.RedisTool.Interface;

    /// <summary>
    /// 一个Redis库的客户端
    /// </summary>
    public class RedisCacheClient
    {
        private readonly IRedisAccessor accessor;

        public RedisCacheClient(IRedisAccessor accessor)
        {
            this.accessor = accessor;
        }

        /// <summary>
        /// 读写时不再监视库的可用性
        /// </summary>
        public bool DisabledRedisMonitor { get; set; }

        public T GetEntity<T>(string key)
        {
            return this.accessor.GetObject<T>(key);
        }

        public void SetEntity<T>(string key, T value, TimeSpan? expiry)
        {
            if (expiry.HasValue)
            {
                this.accessor.Put(key, JsonConvert.SerializeObject(value), expiry.Value);
            }
            else
            {
                this.accessor.SetObject(key, value);
            }
        }
    }
}
