namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// 开放接口（V1）的常量
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 头信息的请求头名
        /// </summary>
        public const string Http_Head_HeadInfo = "HeadInfo";

        /// <summary>
        /// 头信息密钥的请求头名
        /// </summary>
        public const string Http_Head_Key = "HeadKey";

        /// <summary>
        /// 公钥到期时间在本地保留的毫秒数
        /// </summary>
        public const double expiretime = 60 * 60 * 1000;

        /// <summary>
        /// 压缩日志名
        /// </summary>
        public const string zipLog = "RestZip";

        /// <summary>
        /// 响应已由本机gzip压缩的响应头
        /// </summary>
        public const string nativeGzip = "X-Native-Gzip";

        public const string nativeAccessPath = "rest";

        /// <summary>
        /// 响应内容编码的响应头
        /// </summary>
        public const string xlocalDecoding = "X-Local-Decoding";
    }
}
