namespace NetJoin.Client.Utility.Logging
{
    using System;

    /// <summary>
    /// 客户端工具的日志入口，写到框架日志
    /// </summary>
    public static class Logger
    {
        public static void Debug(string message)
        {
            Ufida.T.EAP.Logging.Logger.Debug(message);
        }

        public static void Info(string message)
        {
            Ufida.T.EAP.Logging.Logger.Info(message);
        }

        /// <summary>
        /// 写到指定日志名下
        /// </summary>
        public static void Info(string message, string logName)
        {
            Ufida.T.EAP.Logging.LogFactory.GetLogger(logName).Info(message);
        }

        public static void Error(string message, Exception exception)
        {
            Ufida.T.EAP.Logging.Logger.Error(message, exception);
        }
    }
}
