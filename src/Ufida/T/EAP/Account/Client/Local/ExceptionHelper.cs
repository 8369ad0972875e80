namespace Ufida.T.EAP.Account.Client.Local
{
    using Ufida.T.EAP.Rest;

    /// <summary>
    /// 抛出Rest调用的异常
    /// </summary>
    public class ExceptionHelper
    {
        /// <summary>
        /// 按原因抛出Rest异常
        /// </summary>
        public static void BuildException(RestMessageKey key)
        {
            switch (key)
            {
                case RestMessageKey.SessionExpired:
                    throw new RestException("会话已过期，请重新登录") { Code = "55402", StatusCode = 401 };
                default:
                    throw new RestException("拒绝访问") { Code = "55403", StatusCode = 403 };
            }
        }
    }
}
