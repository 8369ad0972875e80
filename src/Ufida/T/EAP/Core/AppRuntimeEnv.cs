using System.Threading;

namespace Ufida.T.EAP.Core
{
    /// <summary>
    /// The running application's environment.
    /// </summary>
    public static partial class AppRuntimeEnv
    {
        /// <summary>
        /// The language the request runs in (the UI culture name, e.g. zh-CN).
        /// </summary>
        public static string GetLanguageVersion()
        {
            return Thread.CurrentThread.CurrentUICulture.Name;
        }
    }
}
