using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The request execution of the server, and the trace log of its short connections.
    /// </summary>
    public sealed class ExecuteRequestServlet
    {
        public static readonly ILog shortTrace = LogManager.GetLogger("ShortConnectionTrace");

        private ExecuteRequestServlet()
        {
        }
    }
}
