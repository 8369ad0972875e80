using System;

namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// The rest of ILog on LogImp: the lower-case and Warning forms write the same entries as
    /// Debug, Error and Warn, and every level is written.
    /// </summary>
    public partial class LogImp
    {
        public bool IsDebugEnabled
        {
            get { return true; }
        }

        public bool IsInfoEnabled
        {
            get { return true; }
        }

        public bool IsFatalEnabled
        {
            get { return true; }
        }

        public void Warning(object message)
        {
            this.Warn(message);
        }

        public void debug(object message)
        {
            this.Debug(message);
        }

        public void error(object message, Exception exception)
        {
            this.Error(message, exception);
        }
    }
}
