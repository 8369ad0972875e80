using Ufida.T.EAP.Common;
using Ufida.T.EAP.RedisTool.Interface;

namespace Ufida.T.EAP.AopBase
{
    /// <summary>
    /// The Redis store of the framework, null when none is configured.
    /// </summary>
    public sealed class RedisConfig
    {
        private RedisConfig()
        {
        }

        public static IRedisAccessor RedisTool
        {
            get { return UFRedisApplication.Instance.RedisAccessor; }
        }
    }
}
