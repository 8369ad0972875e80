namespace Ufida.T.EAP.Rest
{
    using System;
    using System.Runtime.CompilerServices;
    using Ufida.T.EAP.Logging;

    /// <summary>
    /// 日志管理器的私有包装类
    /// 目前错误是写入文本文件，未来可能扩展至数据库或其他，具体在日志管理器内实现。
    /// </summary>
    internal class LogHelper
    {
        /// <summary>
        /// 内构的日志管理类实例对象
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(LogHelper));

        /// <summary>
        /// 写错误信息
        /// </summary>
        /// <param name="ex">异常类</param>
        public static void Error(RestException ex)
        {
           _logger.Error(ex.Message);
        }

        /// <summary>
        /// 写错误信息
        /// </summary>
        /// <param name="ex">异常类</param>
        public static void Error(Exception ex)
        {
            _logger.Error(ex.ToString());
        }

        /// <summary>
        /// 写错误信息
        /// </summary>
        /// <param name="message">错误消息</param>
        public static void Error(string message)
        {
            _logger.Error(message);
        }


        /// <summary>
        /// 写警告信息
        /// </summary>
        /// <param name="message">警告消息</param>
        public static void Warn(string message)
        {
            _logger.Warn(message);
        }
    }
}
