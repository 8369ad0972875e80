using System;
using System.Web;

namespace Ufida.T.EAP.Print.Utils
{
    /// <summary>
    /// 报表打印帮助类
    /// </summary>
    public static class TUFOPrintHelper
    {
        /// <summary>
        /// Whether the request comes from the suite's own browser (TplusBrowser.exe), which hosts
        /// the report control itself; other browsers load the TUFO.Component scripts.
        /// </summary>
        public static bool IsTplusBrowser()
        {
            HttpContext context = HttpContext.Current;
            string agent = context == null ? null : context.Request.UserAgent;
            return agent != null && agent.IndexOf("TplusBrowser", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
