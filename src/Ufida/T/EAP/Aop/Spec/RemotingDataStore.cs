using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.Aop.Spec
{
    /// <summary>
    /// The remote store of sessions shared by a cluster. A single server has none: it is not
    /// enabled and holds no session.
    /// </summary>
    public sealed class RemotingDataStore
    {
        private static readonly RemotingDataStore instance = new RemotingDataStore();

        private RemotingDataStore()
        {
        }

        public static RemotingDataStore INSTANCE()
        {
            return instance;
        }

        public bool Enable
        {
            get { return false; }
        }

        public UserSession load(string cuid)
        {
            return null;
        }
    }
}
