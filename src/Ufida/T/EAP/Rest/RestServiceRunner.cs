namespace Ufida.T.EAP.Rest
{
    using Ufida.T.Account.Interface.Service;
    using Ufida.T.EAP.DataStruct.Context;
    using Ufida.T.EAP.Utility;

    /// <summary>
    /// 开放接口（V1）调用的认证流程
    /// </summary>
    public partial class RestServiceRunner
    {
        /// <summary>
        /// 显式认证：校验会话，再把会话的用户放入调用上下文
        /// </summary>
        private void ExplicitAuthFlow()
        {
            this.CheckSession();
            this.SetSessionUser();
        }

        /// <summary>
        /// 隐式认证：由请求的凭据建立认证信息，再把会话的用户放入调用上下文
        /// </summary>
        private void ImplicitAuthFlow()
        {
            this.CreateAuth();
            this.SetSessionUser();
        }

        /// <summary>
        /// 请求的oauth_token即票据
        /// </summary>
        private void CreateAuth()
        {
            this._context.AuthInfo.Ticket = this._context.ConsumerKey;
            this._context.AuthInfo.Ticket10 = this._context.ConsumerKey;
        }

        private string GetTicket()
        {
            return AuroraConfigInfo.IsMultiLogin.Tolead() ? this._context.AuthInfo.Ticket10 : this._context.AuthInfo.Ticket;
        }

        private void SetSessionUser()
        {
            string token = this._context.ConsumerKey;
            string sessionId = this.GetSessionId(token);
            UserInfo user = this.GetSessionFromRedis(sessionId) ?? new UserInfo();
            this.SetUserContext(token, sessionId, user);
            this.PersistUserInfoToRedis(sessionId, user);
        }
    }
}
