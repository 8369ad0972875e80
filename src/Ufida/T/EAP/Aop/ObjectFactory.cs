namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// Hands the service channel its services from ServiceFactory.
    /// </summary>
    public sealed class ObjectFactory
    {
        private static readonly ObjectFactory instance = new ObjectFactory();

        private ObjectFactory()
        {
        }

        public static ObjectFactory getInstance()
        {
            return instance;
        }

        /// <summary>
        /// A service proxy in the session, or in the current session when none is named.
        /// </summary>
        public object getObject(string sessionId)
        {
            return sessionId == null ? ServiceFactory.getService() : ServiceFactory.getService(null, (object)sessionId);
        }

        public object getAyncObject(AyncListener listener)
        {
            return ServiceFactory.getAyncService(listener);
        }
    }
}
