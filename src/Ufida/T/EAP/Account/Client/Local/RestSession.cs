namespace Ufida.T.EAP.Account.Client.Local
{
    using Ufida.T.EAP.Aop.Session;

    /// <summary>
    /// Rest调用的会话
    /// </summary>
    public class RestSession
    {
        /// <summary>
        /// 当前调用所在会话的票据，不在会话中时为null
        /// </summary>
        public static string TicketID
        {
            get { return UserTransaction.getSessionKey(null) as string; }
        }
    }
}
