namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// Which levels of the framework's messages are written.
    /// </summary>
    public sealed class LogUtil
    {
        private LogUtil()
        {
        }

        public static bool exceptionIsOpen()
        {
            return true;
        }

        public static bool warningIsOpen()
        {
            return true;
        }

        public static bool infoIsOpen()
        {
            return LogManager.LogInfo;
        }

        public static bool debugIsOpen()
        {
            return LogManager.LogInfo;
        }
    }
}
