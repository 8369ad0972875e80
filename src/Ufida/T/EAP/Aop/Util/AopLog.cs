using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The log of the service framework itself.
    /// </summary>
    public sealed class AopLog
    {
        public const string PREFIX = "[AOP] ";

        private static readonly ILog log = LogManager.GetLogger("Ufida.T.EAP.Aop");

        private AopLog()
        {
        }

        /// <summary>
        /// Readies the framework log before a service is handed out.
        /// </summary>
        public static void Cat()
        {
        }

        /// <summary>
        /// Whether failures of the stores are dumped to the log.
        /// </summary>
        public static bool dump()
        {
            return log.IsDebugEnabled;
        }

        public static void DumpLog(string message)
        {
            log.Error(PREFIX + message);
        }

        public static void Error(string message)
        {
            log.Error(PREFIX + message);
        }

        public static void Info(string message)
        {
            log.Info(PREFIX + message);
        }
    }
}
