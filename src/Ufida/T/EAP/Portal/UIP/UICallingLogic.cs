using System.Collections.Generic;

namespace Ufida.T.EAP.Portal.UIP
{
    public class UICallingLogic
    {
        /// <summary>
        /// The cameras calling the user that no call holds.
        /// </summary>
        public List<ChatDevice> GetVideoDevice() { return PortalServer.Instance.GetVideoDevice(); }
    }
}
