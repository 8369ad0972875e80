using System;
using System.Text;
using System.Web;
using Jose;
using Newtonsoft.Json;
using Ufida.T.EAP.Util;

namespace Ufida.T.EAP.Portal
{
    /// <summary>
    /// The signed-in user a request's JWT carries: the token from its Authorization header, read
    /// only when its signature (the JwtSecretKey setting) holds.
    /// </summary>
    public sealed class JwtConvert
    {
        /// <summary>
        /// The user fields of a token.
        /// </summary>
        public class JwtUser
        {
            public string actionURL;
            public string authCenterUrl;
            public string language;
            public string accessToken;
            public string extendParam;
            public string reloginurl;
            public int timeout;
            public string userGroupId;
            public string userGroupName;
            public string userId;
            public string userName;
            public string tenant;
            public string dsname;
        }

        private JwtConvert()
        {
        }

        /// <summary>
        /// The bearer token of the current request, or null.
        /// </summary>
        public static string TokenInHeaders
        {
            get
            {
                HttpContext context = HttpContext.Current;
                string header = context == null ? null : context.Request.Headers["Authorization"];
                if (string.IsNullOrWhiteSpace(header))
                {
                    return null;
                }
                return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : header.Trim();
            }
        }

        /// <summary>
        /// The user of a token, or of a session id made of one (";" + base64 of the token); null
        /// when it is no token or its signature does not hold.
        /// </summary>
        public static JwtUser DeserializeObject(string tokenOrSessionId)
        {
            if (string.IsNullOrEmpty(tokenOrSessionId))
            {
                return null;
            }
            string token = tokenOrSessionId;
            try
            {
                if (token.StartsWith(";"))
                {
                    token = Encoding.UTF8.GetString(Convert.FromBase64String(token.Substring(1)));
                }
                byte[] key = Encoding.Default.GetBytes(ConfigurationUtil.GetConfigValue("JwtSecretKey", "<jwt-secret-key>", "value"));
                return JsonConvert.DeserializeObject<JwtUser>(JWT.Decode(token, key));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
