namespace Ufida.T.EAP.Portal.UIP
{
    public static class VerifyService
    {
        /// <summary>
        /// Whether the video call of the user is being verified.
        /// </summary>
        public static bool HasVerify() { return PortalServer.Instance.HasVerify(); }
    }
}
