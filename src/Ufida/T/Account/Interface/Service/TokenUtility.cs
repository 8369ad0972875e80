namespace Ufida.T.Account.Interface.Service
{
    using System.Web;
    using Ufida.T.Account.Interface.Model;

    /// <summary>
    /// 请求凭据的帮助类
    /// </summary>
    public static class TokenUtility
    {
        /// <summary>
        /// HttpContext.Items中票据会话的键
        /// </summary>
        public const string TicketSessionId = "TicketSessionId";

        /// <summary>
        /// 取当前请求的凭据（请求头tokentype给出凭据类型）
        /// </summary>
        public static void GetToken(out special_token token)
        {
            HttpContext context = HttpContext.Current;
            token = new special_token { Type = context == null ? null : context.Request.Headers["tokentype"] };
        }
    }
}
