namespace Ufida.T.EAP.Logging
{
    using System;

    /// <summary>
    /// 按日志名写日志的静态入口
    /// </summary>
    public static class Logger
    {
        private const string DefaultLogName = "Logger";

        public static void Debug(string message)
        {
            LogFactory.GetLogger(DefaultLogName).Debug(message);
        }

        /// <summary>
        /// 写到指定日志名下
        /// </summary>
        public static void Debug(string message, string logName)
        {
            LogFactory.GetLogger(logName).Debug(message);
        }

        public static void Info(string message)
        {
            LogFactory.GetLogger(DefaultLogName).Info(message);
        }

        public static void Error(string message, Exception exception)
        {
            LogFactory.GetLogger(DefaultLogName).Error(message, exception);
        }

        public static void DebugAt(string logName, string message)
        {
            LogFactory.GetLogger(logName).Debug(message);
        }

        /// <summary>
        /// 写错误到指定日志名下；withDefault时也写到默认日志
        /// </summary>
        public static void ErrorAt(string logName, string message, bool withDefault, bool withStack)
        {
            LogFactory.GetLogger(logName).Error(withStack ? message + Environment.NewLine + Environment.StackTrace : message);
            if (withDefault)
            {
                LogFactory.GetLogger(DefaultLogName).Error(message);
            }
        }
    }
}
