namespace Ufida.T.EAP.Utility.Logging
{
    using System;

    /// <summary>
    /// 工具层的日志入口，写到框架日志
    /// </summary>
    public static class Logger
    {
        public static void Error(string message, Exception exception)
        {
            Ufida.T.EAP.Logging.Logger.Error(message, exception);
        }

        public static void Debug(string message, string logName)
        {
            Ufida.T.EAP.Logging.Logger.Debug(message, logName);
        }
    }
}
