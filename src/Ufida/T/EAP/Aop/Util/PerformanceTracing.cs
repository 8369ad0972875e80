using System.Web;
using Ufida.T.EAP.Aop.Profile;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// 性能跟踪: the trace of the pages' work, in the server's trace log.
    /// </summary>
    public static class PerformanceTracing
    {
        /// <summary>
        /// Records that the request's page starts its work.
        /// </summary>
        public static void StartTracing(HttpContext context)
        {
            TracingInfo.CurrentTrace().Record("Start " + context.Request.RawUrl);
        }
    }
}
