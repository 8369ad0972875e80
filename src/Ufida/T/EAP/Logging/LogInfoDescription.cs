namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// The header of a log file, and the line end of its entries.
    /// </summary>
    public sealed class LogInfoDescription
    {
        public const string NewLine = "\r\n";
        public const string LogFileDescription = "EAP log file\r\n";
        public const string LogInfoTitle = "[time] [level] message\r\n";

        private LogInfoDescription()
        {
        }
    }
}
