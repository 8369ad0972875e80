namespace Ufida.T.EAP.Aop.Log.SM
{
    /// <summary>
    /// The store of the transaction log of a logging mode.
    /// </summary>
    public class LogContainerAdapter
    {
        private LogContainerAdapter(LogModeOption option)
        {
            Option = option;
        }

        public LogModeOption Option { get; private set; }

        public static LogContainerAdapter getAdapter(LogModeOption option)
        {
            return new LogContainerAdapter(option);
        }
    }
}
