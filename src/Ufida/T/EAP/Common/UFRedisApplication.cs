using Ufida.T.EAP.RedisTool.Interface;

namespace Ufida.T.EAP.Common
{
    /// <summary>
    /// The store of the application's caches: in this process unless a Redis accessor is set.
    /// </summary>
    public sealed class UFRedisApplication
    {
        private static readonly UFRedisApplication instance = new UFRedisApplication();

        private UFRedisApplication()
        {
        }

        public static UFRedisApplication Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The accessor of the store: the in-process one unless a Redis accessor is set.
        /// </summary>
        public IRedisAccessor RedisAccessor { get; set; } = new MemoryRedisAccessor();
    }
}
