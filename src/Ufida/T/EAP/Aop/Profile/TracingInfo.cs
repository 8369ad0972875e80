using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Profile
{
    /// <summary>
    /// The trace of the server's own steps, written to its log.
    /// </summary>
    public sealed class TracingInfo
    {
        private static readonly TracingInfo current = new TracingInfo();
        private static readonly ILog log = LogManager.GetLogger("ServiceTrace");

        private TracingInfo()
        {
        }

        public static TracingInfo CurrentTrace()
        {
            return current;
        }

        public void Record(string step)
        {
            log.Info(step);
        }
    }
}
