/*
 * Turns an incoming HTTP request into a RestContext. The constructor binds a new RestContextV1 to
 * the HttpContext. Parse then sets the request id and HTTP method, the consumer key and signature
 * from the authorization header, and one or more call descriptions built from the URL and the
 * RSA-decrypted body. A JSON array body yields one call per element; an object body yields one
 * call named by the last two URL segments. The class also verifies RSA/SHA-1 signatures against a
 * per-appkey public key, refreshes that key's expiry date through static caches, a process lock, a
 * RedLock, Redis and a data lookup, and can encrypt outgoing text with the caller's client key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Collections;
using System.IO;
using Ufida.T.Security.Cryptography;

using Ufida.T.EAP.MessageCenter;
using System.Configuration;
using Lanmeria.TP.RedisTool.Interface;
using Lanmeria.TP.EAP.RedisTool.Interface;
using Ufida.T.EAP.Service;
using NetJoin.Client.Utility;
using System.Security.Cryptography;
using NetJoin.Framework.Mutex;
using Ufida.T.EAP.Cloud.Interface;
using NetJoin.Client.Utility.Logging;
using Log = NetJoin.Client.Utility.Logging.LogManager;
using Ufida.T.EAP.Uplink;
using Ufida.T.EAP.DataStruct;

namespace Ufida.T.EAP.Rest {
    public class RestRequestParserV1 : IRestRequestParser {
        /// <summary>
        /// Static field initializers run before this body, so appkey_secret already exists here
        /// even though it is declared further down. No other code here adds entries, so
        /// getAppSecret can only resolve this one key.
        /// </summary>
        static RestRequestParserV1() {
            appkey_secret.Add(Common.Http_Head_HeadInfo, Common.Http_Head_Key);
        }

        private RestContext _context = null;

        private HttpContext _httpContext = null;

        public RestContext RestContext {
            get {
                return _context;
            }
            private set {
                _context = value;
            }
        }

        public HttpContext Context {
            get {
                return _httpContext;
            }
            private set {
                _httpContext = value;
            }
        }

        public RestRequestParserV1(HttpContext context) {
            Logger.Debug("RestRequestParserV1 ctor");
            _context = new RestContextV1();
            _context.HttpContext = context; // 要先给context的HttpContext属性赋值，后续地使用该属性
            _httpContext = context;
            Logger.Debug("RestRequestParserV1 ctor 111");
        }

        static bool hasDog;
        static double lastCheckDogTime;
        /// <summary>
        /// The steps run in a fixed order and share the context. An exception in any step
        /// propagates and the later steps do not run; for example, an HTTP method that is not an
        /// HttpRequestType member throws in the first step.
        /// </summary>
        public void Parse() {
            this.ParseBaseInfo();
            this.ParseAuthorizationInfo();
            this.ParseCallInfos();
        }

        /// <summary>
        /// Acts only for the fixed fetch-upload-token method name. It then invokes FetchUploadToken
        /// on the attachment resource, passing the current HttpContext as its only parameter.
        /// </summary>
        private void ParseUploadFiles() {
            if (_context.Method == GlobalConstants.c_fetchUploadToken_fixedName) {
                var rd = new Ufida.T.EAP.Net.Resource.ResourceDispatcher("IAttachmentService", "AttachmentPublicService");
                var parameters = new Hashtable();
                parameters.Add("httpContext", HttpContext.Current);
                rd.Invoke("FetchUploadToken", parameters);
            }
        }

        /// <summary>
        /// Each parse gets a fresh id, which is also stored in HttpContext.Current.Items so other
        /// code in the same request can read it. Enum.Parse is case-sensitive here, so the HTTP
        /// method must match an HttpRequestType member exactly or an ArgumentException is thrown.
        /// </summary>
        private void ParseBaseInfo() {
            _context.RequestId = GuidN.NewId();
            Logger.Debug("HttpContext.Current.Items[\"__requestId__\"] == null ===>assign requestId:" + _context.RequestId);
            HttpContext.Current.Items[GlobalConstants.__requestId__] = _context.RequestId;
            _context.HttpRequestType = (HttpRequestType)Enum.Parse(typeof(HttpRequestType), _httpContext.Request.HttpMethod);
            _context.ContentType = _httpContext.Request.ContentType;
        }

        /// <summary>
        /// The authorization header is a '&amp;'-separated list of name=value pairs. Only the token
        /// and signature names are kept, as ConsumerKey and ConsumerSecret, and an empty header
        /// leaves both unset. For example, if t is the token name, "t=abc" sets ConsumerKey to abc.
        /// A pair such as "s=x=y" splits into three parts and is skipped even when s is the
        /// signature name.
        /// </summary>
        private void ParseAuthorizationInfo() {

            string sessionID = string.Empty;
            string apikey = _httpContext.Request.Headers[GlobalConstants.c_oauth_consumer_key];
            sessionID = AppKeyHelper.GetSessionIdFromApiKey(apikey);
            
            string authorization = _httpContext.Request.Headers[GlobalConstants.c_oauth_authorization];

            if (!string.IsNullOrEmpty(authorization)) {

                string[] items = authorization.Split(new char[] { '&' });

                foreach (var item in items) {
                    string[] substrings = item.Split(new char[] { '=' });

                    if (substrings != null && substrings.Length == 2) {
                        if (substrings[0] == GlobalConstants.c_oauth_token) {
                            _context.ConsumerKey = substrings[1];
                        } else if (substrings[0] == GlobalConstants.c_oauth_signature) {
                            _context.ConsumerSecret = substrings[1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resource and method always come from the URL, even for batch bodies, where each element
        /// supplies its own values instead. The raw body is decrypted by UnRsa, and the plaintext
        /// is kept on the renderer's Contents before it is parsed.
        /// </summary>
        private void ParseCallInfos()
        {
            string url = _context.HttpContext.Request.RawUrl;
            Logger.Debug("RequestUrl.First:" + Context.Request.RequestType + "," + url);
            Logger.Info("正在处理上行API请求:" + Context.Request.RequestType + "," + url);

            string httpMethod = _context.HttpContext.Request.HttpMethod.ToUpper();
            string resource = string.Empty;
            string method = string.Empty;
            ParseResourceMethod(httpMethod, url, out resource, out method);
            var reqStr = this._context.Request.SingleData;
            Logger.Info("请求BODY原数据:"+reqStr);
            var jsStr = UnRsa(reqStr);
            this._context.Renderer.Contents = jsStr;
            Logger.Info("请求BODY解密数据长度：" + (jsStr == null ? 0 : jsStr.Length));
            string body = jsStr;
            
            
            // Only a body whose first character is '[' is treated as a batch, so leading
            // whitespace sends an array down the object branch. The casts throw
            // InvalidCastException if the parsed JSON has a different shape.
            if (body.StartsWith("[")) {
                ArrayList apiobjs = (ArrayList)JSONHelper.FromString(body);
                _context.IsSingleCallInfo = false;

                List<RestContextCallInfo> multilInfo = ParseMultiCallInfos(apiobjs);
                _context.CallInfos.AddRange(multilInfo);
            } else {

                Dictionary<string, object> args = (Dictionary<string, object>)JSONHelper.FromString(body);
                _context.IsSingleCallInfo = true;
                RestContextCallInfo singleInfo = ParseSingleCallInfo(resource, method, args);
                _context.CallInfos.Add(singleInfo);
            }
        }

        /// <summary>
        /// Splits on '/' and takes the last two segments. For example, "/api/v1/Orders/Create"
        /// gives resource "Orders" and method "Create". A query string stays attached to the method
        /// segment, and a URL containing no '/' throws IndexOutOfRangeException.
        /// </summary>
        private void ParseResourceMethod(string httpMethod, string url, out string resource, out string method)
        {
            string[] items = url.Split('/');
            resource = items[items.Length - 2];
            method = items[items.Length - 1];
        }

        /// <summary>
        /// Args is never left null: a missing args dictionary becomes an empty one, so later code
        /// can index Args directly.
        /// </summary>
        private RestContextCallInfo ParseSingleCallInfo(string resource, string method, Dictionary<string, object> args) {
            RestContextCallInfo info = new RestContextCallInfo();
            info.Service = resource;
            info.Method = method;
            if (args != null) {
                info.Args = args;
            } else {
                info.Args = new Dictionary<string, object>();
            }

            return info;
        }

        private void SetCallInfoStatus(string resource_method, RestContextCallInfo info) {
        }

        /// <summary>
        /// Each element must be a JSON object, or the cast throws. TryGetValue sets its out value
        /// to null when a key is absent, so the string.Empty starting values do not survive: a
        /// missing resource, method or version becomes null. A non-string value for any of them
        /// throws at the string cast.
        /// </summary>
        private List<RestContextCallInfo> ParseMultiCallInfos(ArrayList apiObjs) {
            List<RestContextCallInfo> infos = new List<RestContextCallInfo>();

            foreach (var item in apiObjs) {

                Dictionary<string, object> info = (Dictionary<string, object>)item;

                object resource = string.Empty;
                info.TryGetValue("resource", out resource);

                object method = string.Empty;
                info.TryGetValue("method", out method);

                Dictionary<string, object> args = null;
                object argsObj;
                if (info.TryGetValue("args", out argsObj)) {
                    args = (Dictionary<string, object>)argsObj;
                }

                info.TryGetValue("version", out object version);


                RestContextCallInfo singleInfo = this.ParseSingleCallInfo((string)resource, (string)method, args);
                singleInfo.Version = (string)version;
                infos.Add(singleInfo);

                string resource_method = ((string)resource) + "/" + ((string)method);
                SetCallInfoStatus(resource_method, singleInfo);
            }

            return infos;
        }

        #region API对接

        #region 加签验签系统
        
        private static Dictionary<string, string> appkey_secret = new Dictionary<string, string>();

        /// <summary>
        /// Returns string.Empty when the table is empty. For an unknown key, TryGetValue sets the
        /// result to null, so the method returns null rather than empty.
        /// </summary>
        private static string getAppSecret(string appkey) {
            string appsecret = string.Empty;
            if (appkey_secret != null && appkey_secret.Count > 0) {
                appkey_secret.TryGetValue(appkey, out appsecret);
            }
            return appsecret;
        }

        /// <summary>
        /// Checks that authInfo, base64-decoded, is an RSA PKCS#1 SHA-1 signature over the
        /// base64-decoded bytes of authStr. It uses the appkey's stored modulus with exponent
        /// 65537, after first refreshing that key's expiry date. If no modulus is stored, the
        /// provider keeps its own generated key and verification fails. Any exception, such as
        /// invalid base64, is logged and yields false.
        /// </summary>
        internal bool checkAuthInfo(string appkey, string authInfo, string authStr) {
            this.RefreshLocalPubkeyExpireDate(appkey);

            RSAParameters rsaParameters = new RSAParameters { Exponent = new byte[] { 1, 0, 1 } };
            RSA rsa = RSACryptoServiceProvider.Create();

            try {
                string modulus = StorageAppKeyManager.Current.GetPubkey(appkey);

                if (!string.IsNullOrEmpty(modulus)) {
                    rsaParameters.Modulus = HttpServerUtility.UrlTokenDecode(modulus);
                    rsa.ImportParameters(rsaParameters);
                }

                return ((RSACryptoServiceProvider)rsa).VerifyData(Convert.FromBase64String(authStr), new SHA1CryptoServiceProvider(),
                        Convert.FromBase64String(authInfo));
            } catch (Exception e) {
                Logger.Error(e.Message, e);
            }

            return false;
        }

        /// <summary>
        /// Redis key prefix for expiry dates; appkey "k1" is stored under "pubkeyex_k1".
        /// </summary>
        private string prefix_PubKeyExpireDate = "pubkeyex_";
        private string finalExpire = "";
        /// <summary>
        /// A null result means no expiry date is known, and the callers then leave the caches
        /// unchanged.
        /// </summary>
        private DateTime? GetPubKeyExpireDate(string appkey) {
            Logger.Info(appkey + "公钥到期时间更新:" + DateTime.Now);
            var time = RestDao.GetExpireDate(appkey);
            Logger.Info(appkey + "公钥到期时间结果:" + time);
            Logger.Info("数据源匹配成功:" + StorageAppKeyManager.Current.DataSource.Name);
            return time;
        }

        /// <summary>
        /// Time of each appkey's last completed refresh. It is only read after fetchedExpireDates
        /// has confirmed a successful refresh.
        /// </summary>
        private static Dictionary<string, DateTime> lastFetchExpireDates = new Dictionary<string, DateTime>();
        /// <summary>
        /// True after a completed refresh. False after a failed RedLock attempt, which forces a new
        /// attempt on the next call.
        /// </summary>
        private static Dictionary<string, bool> fetchedExpireDates = new Dictionary<string, bool>();
        /// <summary>
        /// Expiry strings per appkey in yyyy-MM-dd HH:mm:ss form, shared by all instances.
        /// </summary>
        private static Dictionary<string, string> ExpireDates = new Dictionary<string, string>();

        /// <summary>
        /// A found date is written to the key manager, the instance field and the static cache in
        /// the same format. Nothing changes when the lookup returns null.
        /// </summary>
        private void UpdateLocalPubkeyExpireDate(string appkey) {
            var result = GetPubKeyExpireDate(appkey);
            if (result != null) {
                StorageAppKeyManager.Current.SetPubkeyExpireDate(appkey, result.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                finalExpire = result.Value.ToString("yyyy-MM-dd HH:mm:ss");
                ExpireDates[appkey] = result.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        static object locker2 = new object();
        /// <summary>
        /// Returns early if a refresh completed less than Common.expiretime milliseconds ago.
        /// Otherwise it takes the process-wide lock and then a 60-second RedLock for the appkey.
        /// The freshness test is repeated inside the locks, because another thread may have
        /// refreshed the key while this one waited.
        /// </summary>
        private void RefreshLocalPubkeyExpireDate(string appkey) {
            if (fetchedExpireDates.ContainsKey(appkey) && fetchedExpireDates[appkey] && (DateTime.Now - lastFetchExpireDates[appkey]).TotalMilliseconds < Common.expiretime) {
                return;
            }
            lock (locker2) {
                RedLock etExpirelock = new RedLock("ConsumerKey_GetPubKeyExpireDate_" + appkey);
                if (etExpirelock.Lock("ConsumerKey_GetPubKeyExpireDate:" + appkey, TimeSpan.FromSeconds(60))) {
                    try {
                        if (fetchedExpireDates.ContainsKey(appkey) && fetchedExpireDates[appkey] && (DateTime.Now - lastFetchExpireDates[appkey]).TotalMilliseconds < Common.expiretime) {
                            return;
                        }
                        /// 尝试从Redis读
                        string pubkeyExpireDate = null;
                        // Redis is tried first unless disabled. On a hit, the date goes to the key
                        // manager and the caches without asking the data layer.
                        if (!AppContext.Session.AppSessionManager.DisableRedis) {
                            pubkeyExpireDate = AppContext.Redis.GetEntry<string>(prefix_PubKeyExpireDate + appkey);
                        }
                        
                        if (!string.IsNullOrEmpty(pubkeyExpireDate)) {
                            Logger.Info($"{appkey}从Redis获取公钥到期时间{pubkeyExpireDate}", "GetPubkeyExpireDate");
                            StorageAppKeyManager.Current.SetPubkeyExpireDate(appkey, pubkeyExpireDate);
                            finalExpire = pubkeyExpireDate;
                            ExpireDates[appkey] = pubkeyExpireDate;
                        } else {
                            Logger.Info($"{appkey}从Redis获取公钥到期时间{pubkeyExpireDate}，将从AppManagement获取", "GetPubkeyExpireDate");
                            /// 从应用服务读
                            UpdateLocalPubkeyExpireDate(appkey);
                            ExpireDates.TryGetValue(appkey, out pubkeyExpireDate);
                            if (!string.IsNullOrEmpty(pubkeyExpireDate)) {
                                AppContext.Redis.SetEntry(prefix_PubKeyExpireDate + appkey, pubkeyExpireDate, new TimeSpan(0, 1, 0, 0));
                                Logger.Info($"从AppManagement获取到公钥到期时间{pubkeyExpireDate}，设置Redis，设置过期时间1小时", "GetPubkeyExpireDate");
                            }
                            else {
                                Logger.Info($"从AppManagement获取到公钥到期时间{pubkeyExpireDate}", "GetPubkeyExpireDate");
                            }
                        }

                        // Marked fresh even when no date was found, so such an appkey is not
                        // looked up again until expiretime has passed.
                        fetchedExpireDates[appkey] = true;
                        lastFetchExpireDates[appkey] = DateTime.Now;
                    } finally {
                        etExpirelock.UnLock();
                    }
                } else {
                    // If the RedLock cannot be taken, the key is marked stale and no date is
                    // loaded. The caller then carries on with whatever key is already stored.
                    fetchedExpireDates[appkey] = false;
                    return;
                }
            }
        }


        #endregion

        #region 加签传输系统
        /// <summary>
        /// Both values are URL-token-encoded and read per instance. UnRsa uses the first as the
        /// modulus and the second as the private exponent D.
        /// </summary>
        private readonly string pubkeyForWebApp = ConfigurationManager.AppSettings["pubkey_webapp_default"];
        private readonly string prikeyForWebApp = ConfigurationManager.AppSettings["prikey_webapp_default"];

        /// <summary>
        /// Encrypts the UTF-16 bytes of source with the client public key found by ConsumerKey,
        /// using PKCS#1 v1.5 padding, and returns base64. Without a client key the text comes back
        /// unchanged. PKCS#1 limits plaintext to the key size in bytes minus 11; with a 1024-bit
        /// key that is 117 bytes, or 58 characters, and longer input throws CryptographicException.
        /// </summary>
        public string Rsa(string source) {
            var sourceKey = _context.ConsumerKey;
            var pubKey = StorageAppKeyManager.Current.GetClientPubkey(sourceKey);
            if (string.IsNullOrEmpty(pubKey)) {
                Logger.Info("请求方没有加密BODY签名无法返回！sourceKey：" + sourceKey);
                return source;
            }

            RSAParameters rsaParameters = new RSAParameters { Exponent = new byte[] { 1, 0, 1 } };
            RSA rsa = RSACryptoServiceProvider.Create();
            rsaParameters.Modulus = HttpServerUtility.UrlTokenDecode(pubKey);
            rsa.ImportParameters(rsaParameters);

            return Convert.ToBase64String(rsa.Encrypt(Encoding.Unicode.GetBytes(source), RSAEncryptionPadding.Pkcs1));
        }

        /// <summary>
        /// Reverses the client-side encryption: URL-decode, then base64-decode, then decrypt with
        /// the configured key pair, then read as UTF-16. Any decoding or decryption failure throws
        /// and propagates out of ParseCallInfos.
        /// </summary>
        public string UnRsa(string source) {
            RSA rsa = RSACryptoServiceProvider.Create();

            RSAParameters rsaParameters = new RSAParameters { Exponent = new byte[] { 1, 0, 1 } };
            rsaParameters.Modulus = HttpServerUtility.UrlTokenDecode(pubkeyForWebApp);
            rsaParameters.D = HttpServerUtility.UrlTokenDecode(prikeyForWebApp);
            rsa.ImportParameters(rsaParameters);

            return Encoding.Unicode.GetString(rsa.Decrypt(Convert.FromBase64String(System.Web.HttpUtility.UrlDecode(source)), RSAEncryptionPadding.Pkcs1));
        }

        #endregion

        #endregion
    }
}
