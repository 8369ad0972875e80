namespace Ufida.T.EAP
{
    using Ufida.T.EAP.Aop.Session;

    /// <summary>
    /// 当前调用所在的会话
    /// </summary>
    public class EAPSession
    {
        /// <summary>
        /// 当前会话，不在会话中时为null
        /// </summary>
        public static UserSession Current
        {
            get { return SessionManager.getSession(); }
        }
    }
}
