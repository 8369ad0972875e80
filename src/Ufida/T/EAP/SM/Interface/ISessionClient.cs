namespace Ufida.T.EAP.SM.Interface
{
    /// <summary>
    /// 会话服务的客户端
    /// </summary>
    public interface ISessionClient
    {
        /// <summary>
        /// 票据对应的会话是否存在
        /// </summary>
        bool IsSessionExits(string ticketId);
    }
}
