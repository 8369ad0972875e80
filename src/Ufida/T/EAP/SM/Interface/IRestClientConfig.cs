namespace Ufida.T.EAP.SM.Interface
{
    /// <summary>
    /// Rest客户端配置
    /// </summary>
    public interface IRestClientConfig
    {
        /// <summary>
        /// 取服务商的appkey配置，appkey不存在时返回null
        /// </summary>
        RestClientConfigDTO IsAppKeyAllow(string appKey, string orgId);
    }
}
