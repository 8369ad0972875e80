namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// The named logs of the portal.
    /// </summary>
    public static class LoggingService
    {
        public static ILog GetLogger(string name)
        {
            return LogManager.GetLogger(name);
        }
    }
}
