namespace Ufida.T.Security.Cryptography
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;

    /// <summary>
    /// appkey的公钥存储：公钥（RSA模数，UrlToken编码）在web.config的pubkey_{appkey}中，
    /// 客户端的公钥在clientpubkey_{appkey}中。公钥到期后不再给出。
    /// </summary>
    public class StorageAppKeyManager
    {
        private static readonly StorageAppKeyManager current = new StorageAppKeyManager();

        private readonly Dictionary<string, string> expireDates = new Dictionary<string, string>();

        private StorageAppKeyManager()
        {
            this.DataSource = new StorageDataSource { Name = "web.config" };
        }

        public static StorageAppKeyManager Current
        {
            get { return current; }
        }

        /// <summary>
        /// 公钥所在的数据源
        /// </summary>
        public StorageDataSource DataSource { get; private set; }

        /// <summary>
        /// appkey的公钥；未配置或已到期时为null
        /// </summary>
        public string GetPubkey(string appkey)
        {
            string expireDate;
            lock (this.expireDates)
            {
                this.expireDates.TryGetValue(appkey, out expireDate);
            }
            if (!string.IsNullOrEmpty(expireDate) && DateTime.ParseExact(expireDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) < DateTime.Now)
            {
                return null;
            }
            return ConfigurationManager.AppSettings["pubkey_" + appkey];
        }

        /// <summary>
        /// 请求方用于加密响应的公钥
        /// </summary>
        public string GetClientPubkey(string appkey)
        {
            return ConfigurationManager.AppSettings["clientpubkey_" + appkey];
        }

        /// <summary>
        /// 记下公钥的到期时间（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public void SetPubkeyExpireDate(string appkey, string expireDate)
        {
            lock (this.expireDates)
            {
                this.expireDates[appkey] = expireDate;
            }
        }

        public class StorageDataSource
        {
            public string Name { get; set; }
        }
    }
}
