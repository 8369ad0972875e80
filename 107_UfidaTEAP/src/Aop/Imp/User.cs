/*
 * Finds the current user and data source name by trying sources in a fixed order. It checks a JWT
 * token in the request headers, then the user set on GSMCByTPC, then the ASP.NET session id of the
 * current request, and last the thread's call context; null comes back when none applies. Tokens
 * and session ids become user data through JwtConvert.DeserializeObject, and GetUserInfo copies
 * that result into a new UserInfo.
 */
using System;using Ufida.T.EAP.Logging;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;

using Ufida.T.EAP.DataStruct.Context;

using Ufida.T.EAP.Portal;
using Ufida.T.EAP.RedisTool;
using Ufida.T.EAP.RedisTool.Interface;

namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Current User Context Information,
    /// It can Retrieve from Local Thread Context
    /// </summary>
    public class User : UserInfo
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(User));
        private static Lazy<IRedisAccessor> _accessor;

        /// <summary>
        /// Accessor gives null for as long as _accessor itself is null.
        /// </summary>
        private static IRedisAccessor Accessor => _accessor?.Value;

        private static bool IsGuidByReg(string strSrc)
        {
            // Matches five groups of 8, 4, 4, 4 and 12 non-whitespace characters joined by
            // hyphens, the layout of a GUID string; the characters are not checked to be hex.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^\S{8}-\S{4}-\S{4}-\S{4}-\S{12}$");
            return reg.IsMatch(strSrc);
        }
        /// <summary>
        /// Get Local User Info, here get data from current thread's  callContext
        /// </summary>
        /// <returns></returns>
        public static IUser GetUser()
        {
            var token = JwtConvert.TokenInHeaders;
            if (!string.IsNullOrWhiteSpace(token))
            {
                var info = GetUserInfo(token);
                // A token that does not deserialize falls through to the next source instead of
                // ending the search.
                if (info != null) return info;
            }

            //  如果 HttpContext初始化加了 cuid参数	
            if (EAP.AppBase.GSMCByTPC._userInfo != null)
                return EAP.AppBase.GSMCByTPC._userInfo;

            //获取数据源时，从 rediscli获取
            var sessionId = GetSessionId();
            if (!String.IsNullOrWhiteSpace(sessionId))
            {
                // The session branch returns its result even when that is null, so the call
                // context is not consulted once a session id exists.
                return GetUserInfo(sessionId);
            }

            if (Resources.getCallContext() != null)
                return Resources.getCallContext().getUserInfo();

            return null;
        }

        
        /// <summary>
        /// 根据jwt token读取UserInfo
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        private static UserInfo GetUserInfo(string sessionId)
        {

            var info = JwtConvert.DeserializeObject(sessionId);
            if (info != null)
            {
                // Each deserialized field listed here is copied onto a new UserInfo; any other
                // field keeps its default.
                UserInfo userInfo = new UserInfo
                {
                    ActionURL = info.actionURL,
                    AuthCenterUrl = info.authCenterUrl,
                    Language = info.language,
                    AccessToken = info.accessToken,
                    ExtendParam = info.extendParam,
                    Reloginurl = info.reloginurl,
                    Timeout = info.timeout,
                    UserGroupID = info.userGroupId,
                    UserGroupName = info.userGroupName,
                    UserID = info.userId,
                    UserName = info.userName,
                    Tenant = info.tenant
                };
                return userInfo;
            }

            return null;
        }

        private static void SetDsNameToRedis(string sessionId, string dsName)
        {
            // The name is stored under "eap:ds:" plus the session id, with a 30-day expiry.
            Accessor.Put(BuildDsNameKey(sessionId), dsName, TimeSpan.FromDays(30));
        }

        private static string BuildDsNameKey(string sessionId)
        {
            return string.Concat("eap:ds:", sessionId);
        }

        private static string GetSessionId(string token)
        {
            // Returns the token's UTF-8 bytes as Base64 after a leading ';', so the token "ab"
            // gives ";YWI=".
            return ";" + Convert.ToBase64String(Encoding.UTF8.GetBytes(token));
        }

        public static string GetInnerDsName()
        {
            var sessionId = GetSessionId();
            if (!string.IsNullOrWhiteSpace(sessionId))
            {
                return GetDsName(sessionId);
            }

            return null;
        }

        public static string GetDsName()
        {
            var token = JwtConvert.TokenInHeaders;
            if (!string.IsNullOrWhiteSpace(token))
            {
                // The token branch deserializes the prefixed Base64 form of the token and returns
                // its dsname, or null when that gives no object.
                return JwtConvert.DeserializeObject(GetSessionId(token))?.dsname;
            }

            //  如果 HttpContext初始化加了 cuid参数	
            if (EAP.AppBase.GSMCByTPC._userInfo != null)
                return EAP.AppBase.GSMCByTPC._userInfo.Tenant;

            //获取数据源时，从 rediscli获取
            var sessionId = GetSessionId();
            if (!String.IsNullOrWhiteSpace(sessionId))
            {
                return GetDsName(sessionId);
            }

            // This fallback, like the GSMCByTPC one, returns the user's Tenant as the data source
            // name.
            if (Resources.getCallContext() != null)
                return Resources.getCallContext().getUserInfo().Tenant;

            return null;
        }

        private static string GetSessionId()
        {
            if (System.Web.HttpContext.Current != null)
            {
                // Returns null when no session can be obtained for the request, before SessionID
                // is read.
                if (Session.Instance == null)
                {
                    return null;
                }
                return System.Web.HttpContext.Current.Session?.SessionID;
            }
            return null;
        }

        private static string GetDsName(string sessionId)
        {
            try
            {
                var info = JwtConvert.DeserializeObject(sessionId);
                return info.dsname;
            }
            catch(Exception ex)
            {
                // Deserialization errors are logged and end in null.
                Log.Error($"empty dsname in session -- info:{ex.Message}");
            }
            return null;
        }

        public static bool SetUser(UserInfo userInfo)
        {
            return Resources.getCallContext().setUserInfo(userInfo);
        }

        /// <summary>
        /// SetUser and this method work on the call context directly, without the header, session
        /// or GSMCByTPC lookups of GetUser.
        /// </summary>
        public static IUser GetUserWithoutLocal()
        {
            CallContext callContext = Resources.getCallContext();
            return callContext.getUserInfo();
        }

    }
}
