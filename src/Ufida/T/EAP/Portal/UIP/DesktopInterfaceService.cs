using Ufida.T.EAP.IDesktop.IDesktopInterface;
using Ufida.T.EAP.Utils;

namespace Ufida.T.EAP.Portal.UIP
{
    public static class DesktopInterfaceService
    {
        /// <summary>
        /// The new desktop or the old one.
        /// </summary>
        public static IDesktopInterface GetInterface(bool isUseNewDesktop)
        {
            return isUseNewDesktop ? BusinessHelper.GetService<INewDesktopInterface>() : BusinessHelper.GetService<IDesktopInterface>();
        }
    }
}
