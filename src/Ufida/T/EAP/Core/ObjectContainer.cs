using Ufida.T.EAP.Aop;

namespace Ufida.T.EAP.Core
{
    /// <summary>
    /// Resolves services through the service registry and holds the site's configuration.
    /// </summary>
    public class ObjectContainer
    {
        private readonly ConfigurationMgr configurationMgr = new ConfigurationMgr();

        public ConfigurationMgr ConfigurationMgr
        {
            get { return configurationMgr; }
        }

        public T Resolve<T>() where T : class
        {
            return ServiceFactory.getService<T>();
        }
    }
}
