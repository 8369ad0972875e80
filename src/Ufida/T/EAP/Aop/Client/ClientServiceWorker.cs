using System.Collections;
using System.Threading;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The rest of ClientServiceWorker: the result of the last synchronous call, kept per thread
    /// so that concurrent calls through the shared worker each read their own, and the
    /// connection pools by IPv4 address.
    /// </summary>
    public partial class ClientServiceWorker
    {
        private readonly ThreadLocal<object> threadResult = new ThreadLocal<object>();

        public Hashtable ipv4Pool;

        public object result
        {
            get { return threadResult.Value; }
            set { threadResult.Value = value; }
        }
    }
}
