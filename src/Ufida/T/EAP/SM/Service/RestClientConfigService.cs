namespace Ufida.T.EAP.SM.Service
{
    using System;
    using System.Configuration;
    using System.Linq;
    using Ufida.T.EAP.SM.Interface;
    using Ufida.T.EAP.Uplink;

    /// <summary>
    /// Rest客户端配置：本地的appkey在web.config的AllowAppkeys中（逗号分隔），
    /// 公钥到期（pubkeyex_{appkey}）后不再允许访问
    /// </summary>
    public class RestClientConfigService : IRestClientConfig
    {
        public RestClientConfigDTO IsAppKeyAllow(string appKey, string orgId)
        {
            string keys = ConfigurationManager.AppSettings["AllowAppkeys"] ?? string.Empty;
            if (string.IsNullOrEmpty(appKey) || !keys.Split(',').Contains(appKey))
            {
                return null;
            }
            DateTime? expireDate = RestDao.GetExpireDate(appKey);
            return new RestClientConfigDTO()
            {
                AppKey = appKey,
                OrgId = orgId,
                IsAllow = expireDate == null || expireDate.Value > DateTime.Now
            };
        }
    }
}
