namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The desktop's calls on the portal's server.
    /// </summary>
    public class IDesktopRpcService
    {
        public object DeleteMyDesktopItem(int solutionItemId) { return PortalServer.Instance.DeleteMyDesktopItem(solutionItemId); }
    }
}
