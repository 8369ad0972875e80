using Ufida.T.EAP.Portal.Interface;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The signed-in user's context of the work circle.
    /// </summary>
    public class UFGzqbyUserContext
    {
        private readonly string userId = LoginUserInfo.UserId;

        public void SaveGzqbyUserContext() { PortalServer.Instance.SaveGzqbyUserContext(userId); }
    }
}
