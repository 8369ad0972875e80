namespace Ufida.T.EAP.SM.Interface
{
    using System;

    /// <summary>
    /// 服务商的appkey配置
    /// </summary>
    [Serializable]
    public class RestClientConfigDTO
    {
        public string AppKey { get; set; }

        public string OrgId { get; set; }

        /// <summary>
        /// 是否允许访问
        /// </summary>
        public bool IsAllow { get; set; }
    }
}
