using Ufida.T.EAP.Aop;

namespace Ufida.T.EAP.Utils
{
    /// <summary>
    /// The plug-ins that customise the product: each is the service the registry names for the
    /// plug-in interface.
    /// </summary>
    public class PluginService
    {
        private static readonly PluginService instanse = new PluginService();

        public static PluginService Instanse
        {
            get { return instanse; }
        }

        public T GetPluginService<T>() where T : class
        {
            return ServiceFactory.getService<T>();
        }
    }
}
