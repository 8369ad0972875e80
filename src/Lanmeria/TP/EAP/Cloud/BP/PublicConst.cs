namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// The names of the cloud settings of the upload (CloudGlobalSetting) and the address of the
    /// core service.
    /// </summary>
    public static class PublicConst
    {
        public const string CloudPartnerCode = "CloudPartnerCode";

        public const string CloudToken = "CloudToken";

        public const string ST_LAST_UPLOAD_DATETIME = "ST_LAST_UPLOAD_DATETIME";

        /// <summary>
        /// The prefix of the product's own partner codes, which are not uploaded.
        /// </summary>
        public const string PartnerCodePrefix = "EAPACK";

        /// <summary>
        /// The core service's address, the setting UriPortal.
        /// </summary>
        public static ServerUri GetServerUri()
        {
            return new ServerUri { UriPortal = ConfigurationUtility.GetConfigValue("UriPortal") };
        }

        public class ServerUri
        {
            public string UriPortal { get; set; }
        }
    }
}
