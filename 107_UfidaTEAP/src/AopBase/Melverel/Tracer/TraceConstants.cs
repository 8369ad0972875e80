/*
 * Shared string keys and the service name used by the tracing classes.
 */
using System.Web;

  namespace Ufida.T.EAP.AopBase.Melverel.Tracer{
	public class TraceConstants
	{
        public const string TracetcidKey = "trace.tracetcIdKey";

        /// <summary>
        /// RootSampleTracer stores its ignore verdict in HttpContext.Items under this key.
        /// </summary>
        public const string CanIgnore = "trace.canIgnore";

		public const string CurrentTrace = "trace.current";
        public const string ServiceName = "tccloud";
        
	}
}
