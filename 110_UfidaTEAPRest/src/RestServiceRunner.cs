/*
 * Runs one parsed REST call. Run authenticates through the explicit or implicit flow chosen by
 * configuration. Unless the method is a token method, it copies the raw request JSON into the
 * first call's arguments. It then invokes the context's dispatcher and logs how long
 * authentication and the service call took. The other members handle sessions and arguments:
 * building a session id from a ticket, reading a cached UserInfo from Redis with one delayed
 * retry, writing it back, filling the user context and token repository, and building a reflected
 * method's argument array from the context's named arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using CallContext = System.Runtime.Remoting.Messaging.CallContext;
using System.Web;
using Ufida.T.SM.Login.Interface;
using Ufida.T.EAP.Utility;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Service;
using Ufida.T.SM.Login.UIP;
using Ufida.T.EAP.Cache;
using Ufida.T.SM.Interface;
using Ufida.T.Account.Interface.Model;
using Ufida.T.EAP.Cache.Redis;
using Lanmeria.TP.SM.Cluster.Interface;
using Ufida.T.Account.Interface.Service;
using Ufida.T.EAP.Messaging;
using Ufida.T.EAP.RedisTool;
using System.Threading;
using Newtonsoft.Json;

namespace Ufida.T.EAP.Rest
{
    public partial class RestServiceRunner
    {
        private RestContext _context = null;

        /// <summary>
        /// Named logger that receives the per-request timing line written by Run.
        /// </summary>
        private ILog loginRest2 = LogFactory.Instance.GetLog("login_error_event2");

        private ILog loginRest = LogFactory.Instance.GetLog("login_error_event");

        public RestContext Context
        {
            get
            {
                return this._context;
            }
            set
            {
                this._context = value;
            }
        }

        public RestServiceRunner(RestContext context)
        {
            this.Context = context;
        }

        public object Run()
        {
            Logger.Debug("ready for running api.");
            DateTime now = DateTime.Now;
            if (!AuroraConfigInfo.IsImplicitFlowEnable)
            {
                Logger.Info("开启或关闭安全认证。");
                this.ExplicitAuthFlow();
            }
            else
            {
                Logger.Info("使用隐式登录。");
                this.ImplicitAuthFlow();
            }


            // Only the first call's Args receives the raw JSON, under requestJsonStr. CallInfos
            // must therefore hold at least one entry here, or the index throws.
            if (!this.IsTokenMethod(this._context.Method))
            {
                // GET, POST and PUT take the first entry of the renderer's MultilContents; every
                // other verb takes Contents.
                if (this._context.HttpRequestType == HttpRequestType.GET || this._context.HttpRequestType == HttpRequestType.POST || this._context.HttpRequestType == HttpRequestType.PUT)
                {
                    this._context.CallInfos[0].Args["requestJsonStr"] = this._context.Renderer.MultilContents[0];
                }
                else
                {
                    this._context.CallInfos[0].Args["requestJsonStr"] = this._context.Renderer.Contents;
                }
            }
            DateTime now2 = DateTime.Now;
            object result = this._context.Dispatcher.Invoke();
            DateTime now3 = DateTime.Now;
            // now to now2 is the authentication time and now2 to now3 the dispatcher call. Only
            // the authentication time is checked against the limit. For example, 1600 ms of auth
            // with 200 ms of service logs a warning with url, 1600 and 200, while exactly 1500 ms
            // of auth still logs at info level.
            System.TimeSpan timeSpan = now2 - now;
            if (timeSpan.TotalMilliseconds > 1500.0)
            {
                System.TimeSpan timeSpan2 = now2 - now;
                double totalMilliseconds = timeSpan2.TotalMilliseconds;
                timeSpan = (now3 - now2);
                object[] obj = new object[]
                {
                    this._context.RequestUrl,
                    totalMilliseconds,
                    timeSpan.TotalMilliseconds
                };
                loginRest2.Warn(string.Format("guanbi:url:{0},auth:{1},service:{2}", obj), null);
            }
            else
            {
                System.TimeSpan timeSpan3 = now2 - now;
                double totalMilliseconds2 = timeSpan3.TotalMilliseconds;
                timeSpan = (now3 - now2);
                object[] obj2 = new object[]
                {
                    this._context.RequestUrl,
                    totalMilliseconds2,
                    timeSpan.TotalMilliseconds
                };
                loginRest2.Info(string.Format("guanbi:url:{0},auth:{1},service:{2}", obj2));
            }
            Logger.Debug("end running api.");
            return result;
        }

        /// <summary>
        /// The names are joined with spaces, upper-cased and split again, then compared with the
        /// upper-cased argument, so matching ignores case. For example, "INITTICKET" matches
        /// "initTicket". The trailing period of "Unlocking." is part of that name and must be
        /// present.
        /// </summary>
        private bool IsTokenMethod(string methodName)
        {
            string tokenMethods = string.Join(" ", new string[]
            {
                GlobalConstants.c_methodName_tokenWithUserInfo,
                GlobalConstants.c_methodName_tokenWithAccountInfo,
                "Unlocking.",
                "initTicket"
            }).ToUpper();
            return tokenMethods.Split(' ').Any((string x) => x == methodName.ToUpper());
        }

        /// <summary>
        /// In multi-login mode CreateAuth is skipped only for token methods. Otherwise it is
        /// skipped when the method is a token method and the header cookies pass Tolead, or when
        /// the method starts with GET_URL_. Because methodName is already upper-cased, that prefix
        /// test ignores case.
        /// </summary>
        private void CheckSession()
        {
            Logger.Debug("begin CheckSession");
            string methodName = this._context.Method.ToUpper();
            if (AuroraConfigInfo.IsMultiLogin.Tolead())
            {
                if (!this.IsTokenMethod(methodName))
                {
                    this.CreateAuth();
                }
            }
            else
            {
                string cookies = this._context.HttpDataPostGetCookiesFormHeader();
                if ((!this.IsTokenMethod(methodName) || !cookies.Tolead()) && !methodName.StartsWith("GET_URL_"))
                {
                    this.CreateAuth();
                }
            }
            // The ticket is stored under TicketSessionId even when CreateAuth was skipped, so
            // AuthInfo must already be set at that point. Multi-login mode stores Ticket10;
            // otherwise Ticket is stored.
            HttpContext httpContext = HttpContext.Current;
            if (httpContext != null)
            {
                if (AuroraConfigInfo.IsMultiLogin.Tolead())
                {
                    httpContext.Items[TokenUtility.TicketSessionId] = this._context.AuthInfo.Ticket10;
                }
                else
                {
                    httpContext.Items[TokenUtility.TicketSessionId] = this._context.AuthInfo.Ticket;
                }
            }
        }

        /// <summary>
        /// Overwrites the identity fields of the given UserInfo from AuthInfo. UserName and UserID
        /// both receive the AuthInfo user id, and Password and Sts are cleared. The user id is also
        /// published to the call context as logInfo and copied into any PerformContext found there.
        /// </summary>
        private void SetUserContext(string token, string sessionId, UserInfo user)
        {
            user.UserName = null;
            user.UserID = null;
            user.DC = null;
            user.Password = null;
            user.Sts = null;
            user.UserName = this._context.AuthInfo.UserId;
            user.UserID = this._context.AuthInfo.UserId;
            user.DC = this._context.AuthInfo.DC;
            user.AccountId = this._context.AuthInfo.Accid;
            user.UserInfoVersion = this._context.AuthInfo.Version;
            LogInfo logInfo;
            CallContext.SetData("logInfo", logInfo = new LogInfo
            {
                UserId = user.UserID
            });
            PerformContext performContext = CallContext.GetData("PerformContext") as PerformContext;
            if (performContext != null)
            {
                performContext.UserId = user.UserID;
            }

            // The cookie string and Token are built only when implicit flow, multi-login or middle
            // auth is on. The token is added to the repository only for implicit flow or middle
            // auth, so multi-login alone does not add it.
            if (AuroraConfigInfo.IsImplicitFlowEnable || AuroraConfigInfo.IsMultiLogin.Tolead() || AuroraConfigInfo.IsMiddleAuth.Tolead())
            {
                special_token specialToken;
                TokenUtility.GetToken(out specialToken);
                // The pairs are joined as name=value separated by ';'. usersts is always empty
                // here because Sts was set to null above, and concatenating null yields an empty
                // string.
                string tokenCookies = string.Concat(new object[]
                {
                    "token=",
                    token,
                    ";tokentype=",
                    specialToken.Type,
                    ";accid=",
                    user.AccountId,
                    ";usersts=",
                    user.Sts,
                    ";timestamp=",
                    user.TimeStamp,
                    ";nonce=",
                    user.Nonce,
                    ";usertype=",
                    UserVersion.YS,
                    ";userid=",
                    user.UserID,
                    ";keepalive=",
                    user.IdleTimeMs + "",
                    ";geo=",
                    user.UserGeo,
                    ";dc=",
                    user.DC
                });
                Token sessionToken = new Token(sessionId, tokenCookies)
                {
                    DC = user.DC,
                    TokenType = specialToken.Type,
                    Status = TokenStatus.Disable,
                    Version = user.UserInfoVersion,
                    StringId = logInfo.UserId
                };
                if (AuroraConfigInfo.IsImplicitFlowEnable || AuroraConfigInfo.IsMiddleAuth.Tolead())
                {
                    AppSessionManager.GetAppSessionManager().TokenRepo.Add(sessionToken);
                }
            }
        }

        /// <summary>
        /// Multi-login mode and non-cookieless pages return sessionkeyWithDomain followed by the
        /// ticket. On a cookieless page with a token, the result is "nosession:" + token + "_" +
        /// ticket; token abc and ticket t1 give nosession:abc_t1. Without a token, the current
        /// SessionAPI id is read, the session id is switched to the interned ticket, and the id
        /// from before the switch is returned.
        /// </summary>
        private string GetSessionId(string token)
        {
            Logger.Debug("begin GetSessionId");
            string ticket = this.GetTicket();
            Logger.Debug("Ticket:" + (string.IsNullOrEmpty(ticket) ? "empty" : "***"));
            bool flag = AuroraConfigInfo.IsMultiLogin.Tolead();
            string result;
            if (flag)
            {
                result = GlobalConstants.sessionkeyWithDomain + ticket;
            }
            else
            {
                if (AppEnviroment.IsCookielessPage)
                {
                    Logger.Debug("内部Cookie：nosession:");
                    if (!string.IsNullOrEmpty(token))
                    {
                        result = string.Concat(new string[]
                        {
                            "nosession:",
                            token,
                            "_",
                            ticket
                        });
                    }
                    else
                    {
                        string internedTicket = string.Intern(ticket);
                        string sessionid = SessionAPI.GetSessionID();
                        SessionAPI.SetSessionID(internedTicket);
                        result = sessionid;
                    }
                }
                else
                {
                    result = GlobalConstants.sessionkeyWithDomain + ticket;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when Redis is marked invalid. The older session flow reads a typed UserInfo
        /// from client "2". The newer flow reads a JSON string from client "0", deserializes it and
        /// runs InitializeUserInfo on the result. Each flow tries once, waits 2 seconds and tries
        /// once more, so a miss holds the request thread for about 2 seconds.
        /// </summary>
        private UserInfo GetSessionFromRedis(string sessionId)
        {
            Logger.Debug("sessionid from redis:" + (string.IsNullOrEmpty(sessionId) ? "empty" : "***"));
            bool redisInvalid = CacheManager.RedisInvalid;
            UserInfo result;
            if (redisInvalid)
            {
                result = null;
            }
            else
            {
                if (this._context != null && this._context.IsOlderSessionFlow)
                {
                    RedisCacheClient redisCacheClient = RedisCacheClientFactory.Instance.Manager.GetClient("2");
                    Logger.Debug("redisCacheClient is " + ((redisCacheClient == null) ? "null" : "not null"));
                    // The expression is a plain bool lifted to bool?, so it is never null and
                    // GetValueOrDefault returns it as is. The lookup runs only when a client
                    // exists and its monitor flag is not yet set. The flag is then set to true and
                    // not reset here, so a later call that gets a client with the flag set skips
                    // the lookup and returns null.
                    bool? flag2 = redisCacheClient != null && !redisCacheClient.DisabledRedisMonitor;
                    if (flag2.GetValueOrDefault(true))
                    {
                        if (redisCacheClient != null)
                        {
                            redisCacheClient.DisabledRedisMonitor = true;
                        }

                        RedisResult<UserInfo> redisResult = RedisHelper.GetUserInfoBySessionID<UserInfo>(sessionId, "2");
                        if (redisResult != null)
                        {
                            Logger.Debug("get redis result sucess");
                            if (redisResult.Result != null)
                            {
                                Logger.Debug("get redis ret sucess");
                                result = redisResult.Result;
                                return result;
                            }

                            if (redisResult.Exception != null)
                            {
                                Logger.Error("get session from redis exception:" + redisResult.Exception.Message, redisResult.Exception);
                            }
                        }

                        Thread.Sleep(2000);
                        redisResult = RedisHelper.GetUserInfoBySessionID<UserInfo>(sessionId, "2");
                        if (redisResult != null)
                        {
                            Logger.Debug("get redis result sucess");
                            if (redisResult.Result != null)
                            {
                                Logger.Debug("get redis ret sucess");
                                result = redisResult.Result;
                                return result;
                            }

                            if (redisResult.Exception != null)
                            {
                                Logger.Error("get session from redis exception:" + redisResult.Exception.Message, redisResult.Exception);
                            }
                        }
                        Logger.Debug("get redis session result is null");
                    }
                    result = null;
                }
                else
                {
                    RedisCacheClient redisCacheClient2 = RedisCacheClientFactory.Instance.Manager.GetClient("0");
                    Logger.Debug("redisCacheClient is " + ((redisCacheClient2 == null) ? "null" : "not null"));
                    bool? flag4 = redisCacheClient2 != null && !redisCacheClient2.DisabledRedisMonitor;
                    if (flag4.GetValueOrDefault(true))
                    {
                        if (redisCacheClient2 != null)
                        {
                            redisCacheClient2.DisabledRedisMonitor = true;
                        }

                        RedisResult<string> redisResult2 = RedisHelper.GetSessionIDBySessionID(sessionId, "0");
                        if (redisResult2 != null)
                        {
                            Logger.Debug("get redis result sucess");
                            if (redisResult2.Result != null)
                            {
                                Logger.Debug("get redis ret sucess");
                                // A stored string that deserializes to null, such as the JSON
                                // literal null, counts as a miss and leads to the retry.
                                result = JsonConvert.DeserializeObject<UserInfo>(redisResult2.Result);
                                if (result != null)
                                {
                                    x_userinfo_cache_helper.InitializeUserInfo(ref result);
                                    return result;
                                }
                            }
                            else if (redisResult2.Exception != null)
                            {
                                Logger.Error("get session from redis exception:" + redisResult2.Exception.Message, redisResult2.Exception);
                            }
                        }

                        Thread.Sleep(2000);

                        redisResult2 = RedisHelper.GetSessionIDBySessionID(sessionId, "0");
                        if (redisResult2 != null)
                        {
                            Logger.Debug("get redis result sucess");
                            if (redisResult2.Result != null)
                            {
                                Logger.Debug("get redis ret sucess");
                                result = JsonConvert.DeserializeObject<UserInfo>(redisResult2.Result);
                                if (result != null)
                                {
                                    x_userinfo_cache_helper.InitializeUserInfo(ref result);
                                    return result;
                                }
                            }
                            else if (redisResult2.Exception != null)
                            {
                                Logger.Error("get session from redis exception:" + redisResult2.Exception.Message, redisResult2.Exception);
                            }
                        }
                        Logger.Debug("get redis session result is null");
                    }
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes only in the newer session flow and only while Redis is valid. When the request's
        /// Items hold a cached user-info string, it is persisted under cached_userinfo_ plus the
        /// session id, and that key is appended to CacheKeys; existing "a" becomes
        /// "a,cached_userinfo_s1" for session s1. CacheKeys is updated before the UserInfo is
        /// stored under the session id, so the stored copy includes the new key.
        /// </summary>
        private void PersistUserInfoToRedis(string sessionId, UserInfo userInfo)
        {
            if (!CacheManager.RedisInvalid)
            {
                bool isOlderSessionFlow = this._context != null && this._context.IsOlderSessionFlow;
                if (!isOlderSessionFlow)
                {
                    HttpContext current = HttpContext.Current;
                    if (current != null && current.Items.Contains(GlobalConstants.UserInfoCacheItemInHttpContextItems))
                    {
                        string cacheKey = "cached_userinfo_" + sessionId;
                        userInfo.CacheKeys = ((userInfo.CacheKeys == null) ? cacheKey : (userInfo.CacheKeys + "," + cacheKey));
                        CacheManager.PersistUserInfoToRedis(cacheKey, (string)current.Items[GlobalConstants.UserInfoCacheItemInHttpContextItems], null);
                    }
                    RedisCacheClient redisCacheClient = RedisCacheClientFactory.Instance.Manager.GetClient("0");
                    // A missing client gives false here, so SetEntity is only reached with a
                    // non-null client whose monitor flag is not set.
                    bool? flag3 = redisCacheClient != null && !redisCacheClient.DisabledRedisMonitor;
                    if (flag3.GetValueOrDefault(true))
                    {
                        redisCacheClient.SetEntity(sessionId, userInfo, null);
                    }
                }
            }
        }


        /// <summary>
        /// Builds the argument array in declared parameter order. A parameter whose type full name
        /// equals AccountInfo's receives the context's AccountInfo. Every other parameter is taken
        /// from Arguments by its exact parameter name.
        /// </summary>
        public object[] GetArguments(MethodInfo mi)
        {
            List<object> list = new List<object>();
            ParameterInfo[] parameters = mi.GetParameters();
            foreach (ParameterInfo parameterInfo in parameters)
            {
                Logger.Debug(string.Concat(new string[]
                {
                    "argument ",
                    parameterInfo.Name,
                    ":",
                    parameterInfo.ParameterType.FullName
                }));
                if (parameterInfo.ParameterType.FullName == typeof(global::Account.Core.AccountInfo).FullName)
                {
                    list.Add(this._context.AccountInfo);
                }
                else
                {
                    list.Add(this._context.Arguments[parameterInfo.Name]);
                }
            }
            return list.ToArray();
        }
    }
}
