namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// Messages with their {n} holes filled from arguments.
    /// </summary>
    public static class LogExtensions
    {
        public static void Debug(this ILog log, string format, params object[] args)
        {
            log.Debug(string.Format(format ?? "", args));
        }

        public static void Error(this ILog log, string format, params object[] args)
        {
            log.Error(string.Format(format ?? "", args));
        }
    }
}
