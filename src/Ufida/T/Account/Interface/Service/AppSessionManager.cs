namespace Ufida.T.Account.Interface.Service
{
    using System.Collections.Generic;
    using Ufida.T.Account.Interface.Model;

    /// <summary>
    /// 应用会话管理：登录凭据的登记
    /// </summary>
    public class AppSessionManager
    {
        private static readonly AppSessionManager instance = new AppSessionManager();

        private AppSessionManager()
        {
            this.TokenRepo = new List<Token>();
            this.DisableRedis = true;
        }

        public static AppSessionManager GetAppSessionManager()
        {
            return instance;
        }

        /// <summary>
        /// 登记的凭据
        /// </summary>
        public List<Token> TokenRepo { get; private set; }

        /// <summary>
        /// 会话是否不存Redis：站点的会话在进程内（web.config的sessionState为InProc）
        /// </summary>
        public bool DisableRedis { get; set; }
    }
}
