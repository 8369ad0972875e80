using System.Configuration;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.infrastructure
{
    public class Consts
    {
        /// <summary>
        /// 授权同步服务地址 (appSetting syncUftSystemUrl)
        /// </summary>
        public static readonly string SyncUftSystemUrl = ConfigurationManager.AppSettings["syncUftSystemUrl"];

        /// <summary>
        /// 授权签名私钥的模数与私有指数 (Base64)。The product's licence-signing key is not part of
        /// this source and is not shipped: both are empty, so no licence can be signed here.
        /// </summary>
        public static readonly string RSA_M2 = "";

        public static readonly string RSA_D2 = "";
    }
}
