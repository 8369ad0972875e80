using Ufida.T.EAP.Aop;

namespace Ufida.T.EAP.Utils
{
    /// <summary>
    /// The business services of the pages, found through the service registry.
    /// </summary>
    public static class BusinessHelper
    {
        public static T GetService<T>() where T : class
        {
            return ServiceFactory.getService<T>();
        }
    }
}
