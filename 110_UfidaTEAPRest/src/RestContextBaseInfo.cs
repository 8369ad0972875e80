using System.Xml.Serialization;

namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// Rest上下文基础信息
    /// </summary>
    public class RestContextBaseInfo
    {
        /// <summary>
        /// 是否免登录
        /// </summary>
        public bool IsFree { get; set; }
        /// <summary>
        /// 是否调试
        /// </summary>
        public bool IsDebug { get; set; }
        /// <summary>
        /// 返回格式
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// 本机会话调用
        /// </summary>
        public bool IsLocalSessionCall { get; set; }
        /// <summary>
        /// 跨域调用
        /// </summary>
        public bool IsCrossDomainCall { get; set; }
        /// <summary>
        /// 请求来源ip
        /// </summary>
        public string FromIP { get; set; }
        /// <summary>
        /// 会话ID
        /// </summary>
        public string SessionId { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 帐套号
        /// </summary>
        public string AccNum { get; set; }
        /// <summary>
        /// 登录日期
        /// </summary>
        public System.DateTime? LoginDate { get; set; }
        /// <summary>
        /// 客户端类型
        /// </summary>
        public string ClientType { get; set; }
        /// <summary>
        /// 附加属性
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Attributes { get; set; }
    }

    /// <summary>
    /// Rest上下文鉴权信息
    /// </summary>
    public class RestContextAuthorizationInfo
    {
        /// <summary>
        /// Authorization参数值
        /// </summary>
        public string AuthorizationParamValue { get; set; }
        /// <summary>
        /// Authorization参数内容
        /// </summary>
        public string AuthorizationContent { get; set; }
        /// <summary>
        /// Authorization参数内容Token
        /// </summary>
        public string AuthorizationToken { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        public string User { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        ///  帐套
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 登录日期
        /// </summary>
        public string LoginDate { get; set; }



        /// <summary>
        /// 客户端类型
        /// </summary>
        public string ClientType { get; set; }

        /// <summary>
        /// AppKey
        /// </summary>
        public string AppKey { get; set; }

        /// <summary>
        /// AppId
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// 服务商ID（标识）
        /// </summary>
        public string OrgId { get; set; }

        /// <summary>
        /// 认证信息
        /// </summary>
        public string AuthInfo { get; set; }

        /// <summary>
        /// AppSecret
        /// </summary>
        public string AppSecret { get; set; }

        /// <summary>
        /// 营销标准结构微服务部门的标识
        /// </summary>
        public string IdMarketingOrgan { get; set; }
    }
}
