namespace Ufida.T.EAP.Aop.Events
{
    /// <summary>
    /// Events of client connections.
    /// </summary>
    public abstract class AbstractEvent
    {
        /// <summary>
        /// The cuid as the logs print it (its first eight characters).
        /// </summary>
        public static string getLogCuid(string cuid)
        {
            return cuid == null || cuid.Length <= 8 ? cuid : cuid.Substring(0, 8);
        }
    }
}
