using Ufida.T.EAP.IDesktop.IDesktopDTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// The custom logo of the portal, for users with that right.
    /// </summary>
    public interface ICustomLogoBetaRightService
    {
        PortalLogoData GetUserCustomLogoData();
    }
}
