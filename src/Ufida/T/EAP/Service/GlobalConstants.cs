namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// 开放接口的常量
    /// </summary>
    public static class GlobalConstants
    {
        /// <summary>
        /// HttpContext.Items中请求标识的键
        /// </summary>
        public const string __requestId__ = "__requestId__";

        /// <summary>
        /// 取上传凭据的方法名
        /// </summary>
        public const string c_fetchUploadToken_fixedName = "FetchUploadToken";

        /// <summary>
        /// 放appkey的请求头
        /// </summary>
        public const string c_oauth_consumer_key = "oauth_consumer_key";

        /// <summary>
        /// 放鉴权信息的请求头，内容为 oauth_token=...&amp;oauth_signature=...
        /// </summary>
        public const string c_oauth_authorization = "Authorization";

        public const string c_oauth_token = "oauth_token";

        public const string c_oauth_signature = "oauth_signature";

        /// <summary>
        /// 带用户信息取token的方法名
        /// </summary>
        public const string c_methodName_tokenWithUserInfo = "TokenWithUserInfo";

        /// <summary>
        /// 带帐套信息取token的方法名
        /// </summary>
        public const string c_methodName_tokenWithAccountInfo = "TokenWithAccountInfo";

        /// <summary>
        /// 会话号的前缀
        /// </summary>
        public const string sessionkeyWithDomain = "sessionkey:";

        /// <summary>
        /// HttpContext.Items中缓存用户的键
        /// </summary>
        public const string UserInfoCacheItemInHttpContextItems = "UserInfoCacheItem";
    }
}
