namespace Ufida.T.EAP.Portal.UIP
{
    public static class EapUtil
    {
        /// <summary>
        /// The account's information of the name.
        /// </summary>
        public static string JWGetAccInfo(string infoName) { return PortalServer.Instance.JWGetAccInfo(infoName); }

        /// <summary>
        /// Whether the organisation uses the cloud.
        /// </summary>
        public static bool IsCloudUsingOrg(string orgId) { return PortalServer.Instance.IsCloudUsingOrg(orgId); }
    }
}
