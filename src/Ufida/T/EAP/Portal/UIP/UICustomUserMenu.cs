using System.Collections.Generic;
using Ufida.T.EAP.IDesktop.IDesktopDTO;

namespace Ufida.T.EAP.Portal.UIP
{
    public static class UICustomUserMenu
    {
        /// <summary>
        /// The to-dos of the user's tasks and approvals on the new desktop.
        /// </summary>
        public static List<TodoJson> GetNewDesktopTaskAndAdt()
        {
            return PortalServer.Instance.GetNewDesktopTaskAndAdt() ?? new List<TodoJson>();
        }
    }
}
