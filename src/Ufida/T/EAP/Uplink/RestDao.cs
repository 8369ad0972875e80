namespace Ufida.T.EAP.Uplink
{
    using System;
    using System.Configuration;
    using System.Globalization;

    /// <summary>
    /// 应用管理中appkey的数据：公钥到期时间在web.config的pubkeyex_{appkey}中
    /// </summary>
    public static class RestDao
    {
        /// <summary>
        /// appkey公钥的到期时间，未配置时为null
        /// </summary>
        public static DateTime? GetExpireDate(string appkey)
        {
            string value = ConfigurationManager.AppSettings["pubkeyex_" + appkey];
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
