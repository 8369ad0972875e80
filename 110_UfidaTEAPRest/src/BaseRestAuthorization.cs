/*
 * Authorizes an incoming REST call before it is dispatched. Invoke stores the RestContext, and
 * when no EAPSession exists it logs in through the login service and passes the returned serial
 * number to SimulationLogin. It then runs the context's dispatcher and returns that result. Each
 * login field comes from BaseInfo, with AuthorizationInfo or the request IP used when it is empty.
 * Both CreateToken overloads create the login service on first use and keep it in one shared
 * field, and the virtual hooks only return their defaults here.
 */
using Ufida.T.EAP.Logging;
using Ufida.T.SM.Login.Interface;
using Ufida.T.SM.Login.DTO;
using System;

namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// 基定Rest鉴权
    /// </summary>
    public partial class BaseRestAuthorization : IRestAuthorization
    {
        public RestContext Context { get; set; }
        static ILog logSrv = Ufida.T.EAP.Logging.LogFactory.GetLogger(typeof(BaseRestAuthorization));
        private ILogin _loginSrv;
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseRestAuthorization()
        {
            
        }
        /// <summary>
        /// 鉴权入口
        /// </summary>
        public object Invoke(RestContext context)
        {
            // Set first because Authorization and the private CreateToken read Context instead of
            // taking it as a parameter.
            Context = context;
            //获取token 鉴权信息
            string token = GetToken();
            //无session则自动创建session
            if (EAPSession.Current == null)
            {
                // The Boolean result is not checked, so the dispatch below runs whether or not a
                // session was created.
                Authorization();
            }
            return Context.OnInvoke(context);
        }
        /// <summary>
        /// 获取用户传递token
        /// </summary>
        /// <returns></returns>
        public virtual string GetToken()
        {
            return null;
        }
        /// <summary>
        /// 重新登录
        /// </summary>
        /// <returns></returns>
        public virtual bool ReAuthorization()
        {
            return true;
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <returns></returns>
        public virtual bool Authorization()
        {
            if (_loginSrv == null)
            {
                _loginSrv = LoginServiceFactory.GetService();
            }

            //通过token 获取鉴权信息
            string token = CreateToken();
            // A null or empty serial number skips SimulationLogin, but Authorization still returns
            // true.
            if (!string.IsNullOrEmpty(token))
            {
                //更改登录值
                SimulationLogin(token);
            }
            return true;
        }
        /// <summary>
        /// 登出
        /// </summary>
        /// <returns></returns>
        public virtual bool Unauthorization()
        {
            return true;
        }
        /// <summary>
        /// 创建token
        /// </summary>
        /// <returns></returns>
        private string CreateToken()
        {
            // Each value prefers BaseInfo and falls back to AuthorizationInfo when empty. For
            // example, an empty BaseInfo.SessionId sends AuthorizationToken as the session id.
            string sessionId = string.IsNullOrEmpty(Context.BaseInfo.SessionId) ? Context.AuthorizationInfo.AuthorizationToken : Context.BaseInfo.SessionId;
            string username = string.IsNullOrEmpty(Context.BaseInfo.UserId) ? Context.AuthorizationInfo.User : Context.BaseInfo.UserId;
            string accnum = string.IsNullOrEmpty(Context.BaseInfo.AccNum) ? Context.AuthorizationInfo.Account : Context.BaseInfo.AccNum;
            // Uses the text of BaseInfo.LoginDate when it is non-empty, and otherwise
            // default(DateTime) formatted as yyyy-MM-dd.
            string loginDate = string.IsNullOrEmpty(Context.BaseInfo.LoginDate.ToString()) ? default(DateTime).ToString("yyyy-MM-dd") : Context.BaseInfo.LoginDate.ToString();
            string clientType = string.IsNullOrEmpty(Context.BaseInfo.ClientType) ? Context.AuthorizationInfo.ClientType : Context.BaseInfo.ClientType;
            // A whitespace-only FromIP also counts as missing, and then the IPv4 of the current
            // request's HttpRequestProxy is used.
            string fromIp = string.IsNullOrWhiteSpace(Context.BaseInfo.FromIP) ? ((Ufida.T.EAP.Net.HttpRequestManager.HttpRequestProxy)EAPContext.Current.getHttpRequest()).IPv4 : Context.BaseInfo.FromIP;
            LoginDTO result = _loginSrv.Login(sessionId, username, accnum, clientType,fromIp,loginDate);
            return result.SerialNumber;
        }
        public string CreateToken(string sessionid, string username, string accnum, string clientType, string fromIp, string loginDate)
        {
            if (_loginSrv == null)
            {
                _loginSrv = LoginServiceFactory.GetService();
            }
            LoginDTO retVal = _loginSrv.Login(sessionid, username, accnum, clientType, fromIp, loginDate);
            return retVal.SerialNumber;
        }
    }
}
