namespace Ufida.T.EAP.Cache.Redis
{
    using System.Collections.Generic;

    /// <summary>
    /// 各Redis库的客户端。站点的会话在进程内，没有登记任何库的客户端。
    /// </summary>
    public class RedisCacheClientFactory
    {
        private static readonly RedisCacheClientFactory instance = new RedisCacheClientFactory();

        private RedisCacheClientFactory()
        {
            this.Manager = new ClientManager();
        }

        public static RedisCacheClientFactory Instance
        {
            get { return instance; }
        }

        public ClientManager Manager { get; private set; }

        public class ClientManager
        {
            private readonly Dictionary<string, RedisCacheClient> clients = new Dictionary<string, RedisCacheClient>();

            /// <summary>
            /// 库号对应的客户端，未登记时为null
            /// </summary>
            public RedisCacheClient GetClient(string db)
            {
                RedisCacheClient client;
                lock (this.clients)
                {
                    this.clients.TryGetValue(db, out client);
                }
                return client;
            }
        }
    }
}
