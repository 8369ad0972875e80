using Ufida.T.EAP.Aop.Log.SM;

namespace Ufida.T.EAP.Aop.Log
{
    /// <summary>
    /// How the shared contents log their changes.
    /// </summary>
    public sealed class Configure
    {
        private static readonly LogModeOption option = new LogModeOption(false);

        private Configure()
        {
        }

        /// <summary>
        /// The logging mode: in-process, without a transaction log.
        /// </summary>
        public static LogModeOption getLogImpl()
        {
            return option;
        }
    }
}
