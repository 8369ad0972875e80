namespace Ufida.T.Account.Interface.Service
{
    using System.Web;

    /// <summary>
    /// 运行环境
    /// </summary>
    public static class AppEnviroment
    {
        /// <summary>
        /// 当前页面的会话是否不用cookie
        /// </summary>
        public static bool IsCookielessPage
        {
            get
            {
                HttpContext context = HttpContext.Current;
                return context != null && context.Session != null && context.Session.IsCookieless;
            }
        }
    }
}
