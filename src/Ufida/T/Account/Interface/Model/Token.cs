namespace Ufida.T.Account.Interface.Model
{
    /// <summary>
    /// 会话的登录凭据
    /// </summary>
    public class Token
    {
        public Token(string sessionId, string tokenCookies)
        {
            this.SessionId = sessionId;
            this.TokenCookies = tokenCookies;
        }

        public string SessionId { get; private set; }

        /// <summary>
        /// 凭据的cookie串
        /// </summary>
        public string TokenCookies { get; private set; }

        public string DC { get; set; }

        public string TokenType { get; set; }

        public TokenStatus Status { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// 用户
        /// </summary>
        public string StringId { get; set; }
    }
}
