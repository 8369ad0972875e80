using Ufida.T.EAP.Service.Handler;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// An open client connection and the handler that serves it.
    /// </summary>
    public class ConnectionRecord
    {
        public BaseServiceHandler SH { get; set; }
    }
}
