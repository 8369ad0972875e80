namespace Ufida.T.SM.Login.UIP
{
    using Ufida.T.EAP.DataStruct.Context;
    using Ufida.T.SM.Login.Interface;

    /// <summary>
    /// 开放接口的token服务。发放token的是登录服务器，它不在本系统内：
    /// 这里是它的替身，不发放token，也不接受帐套。
    /// </summary>
    public class TokenService : ITokenModifier, ITokenAccountModifier
    {
        /// <summary>
        /// The token the current session signed in with; null without one.
        /// </summary>
        public static string GetToken()
        {
            UserInfo user = TPContext.Current.User;
            return user == null ? null : user.AccessToken;
        }

        public string Token(string methodParameter)
        {
            return null;
        }

        public string PostAccountId(string token, string accountId, string methodParameter)
        {
            return null;
        }
    }
}
