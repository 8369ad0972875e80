namespace Ufida.T.EAP.SM.Service
{
    using Ufida.T.EAP.Aop.Session;
    using Ufida.T.EAP.SM.Interface;

    /// <summary>
    /// 会话服务：会话在框架的会话存储中
    /// </summary>
    public class SessionClientService : ISessionClient
    {
        public bool IsSessionExits(string ticketId)
        {
            return !string.IsNullOrEmpty(ticketId) && SessionManager.ContainsSessionID(ticketId);
        }
    }
}
