using System;
using System.Diagnostics;

namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// Hands out the loggers of LogManager under the names the callers use.
    /// </summary>
    public sealed class LogFactory : LogFactory.INamedLogs
    {
        /// <summary>
        /// The instance side of the factory: loggers by name.
        /// </summary>
        public interface INamedLogs
        {
            ILog GetLog(string name);

            ILog GetLogger(string name);

            ILog getLogger(string name);

            ILog GetLogger(Type type);
        }

        private static readonly LogFactory instance = new LogFactory();

        private LogFactory()
        {
        }

        public static INamedLogs Instance
        {
            get { return instance; }
        }

        public static INamedLogs getInstance()
        {
            return instance;
        }

        public static ILog getInstance(Type type)
        {
            return LogManager.GetLogger(type);
        }

        public static ILog GetLog(Type type)
        {
            return LogManager.GetLogger(type);
        }

        public static ILog getLog(Type type)
        {
            return LogManager.GetLogger(type);
        }

        public static ILog GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }

        public static ILog GetLogger(string name)
        {
            return LogManager.GetLogger(name);
        }

        /// <summary>
        /// A logger named for the class that calls this.
        /// </summary>
        public static ILog CreateLog(bool forCaller)
        {
            Type caller = forCaller ? new StackFrame(1).GetMethod().DeclaringType : typeof(LogFactory);
            return LogManager.GetLogger(caller);
        }

        ILog INamedLogs.GetLog(string name)
        {
            return LogManager.GetLogger(name);
        }

        ILog INamedLogs.GetLogger(string name)
        {
            return LogManager.GetLogger(name);
        }

        ILog INamedLogs.getLogger(string name)
        {
            return LogManager.GetLogger(name);
        }

        ILog INamedLogs.GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }
    }
}
