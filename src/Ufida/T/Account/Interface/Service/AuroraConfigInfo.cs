namespace Ufida.T.Account.Interface.Service
{
    using System.Configuration;

    /// <summary>
    /// 开放接口的登录方式配置（web.config的appSettings，未配置时不开启）
    /// </summary>
    public static class AuroraConfigInfo
    {
        /// <summary>
        /// 是否隐式登录
        /// </summary>
        public static bool IsImplicitFlowEnable
        {
            get { return ConfigurationManager.AppSettings["IsImplicitFlowEnable"] == "1"; }
        }

        /// <summary>
        /// 是否多点登录（"1"为是）
        /// </summary>
        public static string IsMultiLogin
        {
            get { return ConfigurationManager.AppSettings["IsMultiLogin"] ?? "0"; }
        }

        /// <summary>
        /// 是否中间层认证（"1"为是）
        /// </summary>
        public static string IsMiddleAuth
        {
            get { return ConfigurationManager.AppSettings["IsMiddleAuth"] ?? "0"; }
        }
    }
}
