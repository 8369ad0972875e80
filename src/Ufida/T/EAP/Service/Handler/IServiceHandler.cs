using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.EAP.Service.Handler
{
    /// <summary>
    /// Receives the service calls of clients and sends back their results.
    /// </summary>
    public interface IServiceHandler
    {
        void sendMessage(UEventInfo info);
    }
}
