/*
 * Forwards log messages to an IStaticizeLogService resolved once in the static constructor,
 * writing each message on a thread-pool task so callers do not wait; failures inside the task
 * never reach the caller, and messages may be written out of order.
 */
using Lanmeria.TP.Staticize.Interface;
using System.Threading.Tasks;
using Ufida.T.EAP.Aop;

namespace Lanmeria.TP.Staticize.UIP
{
    public class LoggerAdapter
    {
        private static readonly IStaticizeLogService _log;
        static LoggerAdapter()
        {
            _log = ServiceFactory.getService<IStaticizeLogService>();
        }

        public static void Info(string message)
        {
            Task.Factory.StartNew(() =>
            {
                _log.Info(message);
            });
        }

        public static void Error(string message)
        {
            Task.Factory.StartNew(() =>
            {
                _log.Error(message);
            });
        }
    }
}
