using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Utils;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The portal's server, for the portal's helper classes.
    /// </summary>
    internal static class PortalServer
    {
        public static IPortalInterface Instance
        {
            get { return BusinessHelper.GetService<IPortalInterface>(); }
        }
    }
}
