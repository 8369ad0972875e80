namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// 登录凭据信息
    /// </summary>
    public class RestAuthInfo
    {
        /// <summary>
        /// 票据
        /// </summary>
        public string Ticket { get; set; }

        /// <summary>
        /// 多点登录时的票据
        /// </summary>
        public string Ticket10 { get; set; }

        /// <summary>
        /// 用户
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 数据中心
        /// </summary>
        public string DC { get; set; }

        /// <summary>
        /// 帐套ID
        /// </summary>
        public string Accid { get; set; }

        /// <summary>
        /// 用户信息版本
        /// </summary>
        public string Version { get; set; }
    }
}
