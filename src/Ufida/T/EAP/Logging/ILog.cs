using System;

namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// A named logger, got from LogManager.GetLogger.
    /// </summary>
    public interface ILog
    {
        void Warn(object message);
        void Warn(object message, Exception exception);
        void Debug(object message);
        void Debug(object message, Exception exception);
        void Info(object message);
        void Info(object message, Exception exception);
        void Error(object message);
        void Error(object message, Exception exception);
        void Fatal(object message);
        void Fatal(object message, Exception exception);
        void Warning(object message);
        void Out(string message);
        void Success(string message);
        void Stat(string message);
        void Trace(string message);
        void debug(object message);
        void error(object message, Exception exception);
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsFatalEnabled { get; }
    }
}
