namespace Ufida.T.EAP.Logging
{
    public static class LoggingHelper
    {
        public static ILog GetLog<T>()
        {
            return LogFactory.GetLog(typeof(T));
        }

        public static ILog GetLog(string name)
        {
            return LogFactory.GetLogger(name);
        }
    }
}
