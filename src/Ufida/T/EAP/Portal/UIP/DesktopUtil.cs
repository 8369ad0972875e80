namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The new desktop's checks of the account's functions.
    /// </summary>
    public static class DesktopUtil
    {
        public static string CheckBarCodeManageIsOpen() { return PortalServer.Instance.CheckBarCodeManageIsOpen(); }
        public static int GetUnSetDefaultBarcodeCount() { return PortalServer.Instance.GetUnSetDefaultBarcodeCount(); }
        public static bool CheckIsAppOpenOnOpenPlatform(string appTitle) { return PortalServer.Instance.CheckIsAppOpenOnOpenPlatform(appTitle); }
        public static bool CheckIsMultiMarketingDemo(string appName) { return PortalServer.Instance.CheckIsMultiMarketingDemo(appName); }
    }
}
