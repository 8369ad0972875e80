/*
 * Creates and reads the signed access token that carries a user's session data. Create serializes
 * a TPToken to JSON and signs it with HS256 under a key read from configuration. Get verifies a
 * token string by decoding and re-encoding it, then rejects it if the result differs or the token
 * has expired. Logins of configured backstage users get TokenService.BackstageManagement as their
 * Cuid.
 */
using System;
using System.Text;
using Jose;
using Newtonsoft.Json;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Util;

namespace Ufida.T.EAP.AopBase
{
    public class TPToken
    {
        private static ILog log = LogFactory.Instance.GetLogger(typeof(TPToken));

        /// <summary>
        /// The key is read from the JwtSecretKey setting on first use, with GetSecretKey supplying
        /// the default, and then cached. Its bytes come from Encoding.Default, the system code
        /// page, unlike the UTF-8 overload of Decode.
        /// </summary>
        static byte[] secretKey => _secretKey ?? (_secretKey = Encoding.Default.GetBytes(
                        ConfigurationUtil.GetConfigValue("JwtSecretKey", GetSecretKey(), "value")));

        static byte[] _secretKey;

        static byte[] secretKey2 = Encoding.Default.GetBytes(
            ConfigurationUtil.GetConfigValue("JwtSecretKey", "<jwt-secret-key>", "value"));

        public string UserId { get; set; }

        public string DsName { get; set; }

        public string Cuid { get; set; }

        public DateTime Expiry { get; set; }

        public DateTime LoginDate { get; set; }

        public string LoginDateS { get; set; }

        public string CurrentOrgId { get; set; }
        #region 静态方法

        private static string GetSecretKey()
        {
            return "<jwt-secret-key>";
        }

        /// <summary>
        /// Every public property goes into the signed payload, so adding a property changes the
        /// token content.
        /// </summary>
        public static string Create(TPToken token)
        {
            var tokenStr = Encode(JsonConvert.SerializeObject(token));
            return tokenStr;
        }
        public static string Create(string userId, string dsName, string cuid,DateTime loginDate,Domains.DTO currentOrg)
        {
          bool isBackUser = false;

          // A configured data source name overrides the dsName argument.
          if (ConfigurationSetting.Config != null)
          {
                dsName = ConfigurationSetting.Config.DsName;
          }

            // Tokens expire one day after creation, measured by the local clock.
            TPToken token = new TPToken()
            {
              UserId = userId,
              DsName = dsName,
              Cuid = cuid,
              LoginDate = loginDate,
              Expiry = DateTime.Now.AddDays(1)
            };
            if (currentOrg != null)
            {
              token.CurrentOrgId = currentOrg.GetString("ID");
            }

            // Contains is a substring test on the configured value; for example, the setting
            // "admin,ops" matches userId "ops" and also "adm".
            string backUser = ConfigurationSetting.Config?.GetConfigValue(null, "Frame.Session.BackstageUser");
            //判断是否是后台管理员用户，这种账户只能在后台管理平台去登录，在前台业务系统登录的话需要进行拦截
            if (!string.IsNullOrEmpty(backUser) && !string.IsNullOrEmpty(userId) && backUser.Contains(userId))
            {
              isBackUser = true;
            }

            if (isBackUser)
            {
              token.Cuid = TokenService.BackstageManagement;
            }

            return Create(token);
        }

        #endregion

        public static TPToken Get(string accessToken)
        {
            try
            {
                //该地方用再生成带密钥的token，去掉后面的密钥解析出来的，跟生成token的密钥做对比，能够安全防止token解析泄漏
                var token = Encode(Decode(accessToken));
                if (token != accessToken) return null;

                // Expired tokens return null even when the signature checks out; a token created
                // at 09:00 fails from 09:00 the next day.
                var tk = JsonUtil.toObject<TPToken>(Decode(accessToken));

                if (tk.Expiry <= DateTime.Now)
                {
                    return null;
                }

                return tk;
            }
            catch (JoseException ee)
            {
                log.Error("解析token失败", ee);
                return null;
            }
        }


        public static string Encode(string payload)
        {
            return JWT.Encode(payload, secretKey, JwsAlgorithm.HS256);
        }

        public static string Decode(string token)
        {
            return JWT.Decode(token, secretKey);
        }

        /// <summary>
        /// Uses the given secret as UTF-8 bytes instead of the cached key.
        /// </summary>
        public static string Decode(string token, string secret)
        {
            return JWT.Decode(token, Encoding.UTF8.GetBytes(secret));
        }
    }
}
