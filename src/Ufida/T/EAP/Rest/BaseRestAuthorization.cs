namespace Ufida.T.EAP.Rest
{
    using Ufida.T.EAP.Aop.Session;

    /// <summary>
    /// 基定Rest鉴权：登录后的会话
    /// </summary>
    public partial class BaseRestAuthorization
    {
        /// <summary>
        /// 当前调用改在登录得到的会话（token即会话号）中进行
        /// </summary>
        private void SimulationLogin(string token)
        {
            UserTransaction.setSessionKey(token);
        }
    }
}
