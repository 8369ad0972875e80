namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The names of the client's settings (appSettings keys).
    /// </summary>
    public sealed class ConstantParameter
    {
        public const string ProductCode = "ProductCode";
        public const string profileName = "profileName";
        public const string ClientPipeSize = "ClientPipeSize";
        public const string ClientTcpPoolSize = "ClientTcpPoolSize";
        public const string Timeout = "Timeout";
        public const string Compress = "Compress";
        public const string Engypt = "Engypt";
        public const string MultiRutor = "MultiRutor";
        public const string MultiNum = "MultiNum";
        public const string AppPortNo = "AppPortNo";
        public const string ComPortNo = "ComPortNo";
        public const string GMTPortNo = "GMTPortNo";
        public const string CWTProPortNo = "CWTProPortNo";
        public const string CWTPopPortNo = "CWTPopPortNo";
        public const string DBPortNo = "DBPortNo";
        public const string TaskPortNo = "TaskPortNo";
        public const string YYTPortNo = "YYTPortNo";
        public const string WebPortNo = "WebPortNo";
        public const string UPGRADEPortNo = "UPGRADEPortNo";

        private ConstantParameter()
        {
        }
    }
}
