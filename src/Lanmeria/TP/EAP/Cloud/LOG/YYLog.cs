namespace Lanmeria.TP.EAP.Cloud.LOG
{
    /// <summary>
    /// The kinds of the cloud app's log lines.
    /// </summary>
    public static class YYLog
    {
        public const string cTpFlagInfo = "Info";

        public const string cTpFlagError = "Error";
    }
}
