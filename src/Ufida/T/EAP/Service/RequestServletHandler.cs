namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Limits of the request handling.
    /// </summary>
    public sealed class RequestServletHandler
    {
        /// <summary>
        /// How often a connection's release is retried.
        /// </summary>
        public const int MaxTryCount = 10;

        private RequestServletHandler()
        {
        }

        /// <summary>
        /// Takes a request of a short connection from a trusted address into the trace.
        /// </summary>
        public static void RequestHandle(Ufida.T.EAP.Service.Handler.BaseData request)
        {
            ExecuteRequestServlet.shortTrace.Info("[RequestServletHandler] " + request.Code + " " + request.Signal + " from " + request.Ip);
        }
    }
}
