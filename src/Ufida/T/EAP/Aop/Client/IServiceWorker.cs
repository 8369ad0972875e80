using System.Reflection;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// Carries a proxy's calls to the server that runs the service.
    /// </summary>
    public interface IServiceWorker
    {
        object InvokeWork(MethodInfo method, object[] args);

        void InvokeWorkAync(MethodBase method, object[] args);

        void InvokeWorkAync2(MethodBase method, object[] args);
    }
}
