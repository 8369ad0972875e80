using System.Runtime.Remoting.Messaging;
using System.Threading;
using Ufida.T.EAP.Aop.Client;

namespace Ufida.T.EAP.Aop.Anno
{
    /// <summary>
    /// The contexts and service workers a call carries in its logical call context or thread.
    /// </summary>
    public sealed class ContextUtil
    {
        public const string WORKER_KEY = "Ufida.T.EAP.Aop.Anno.ContextUtil.Worker";

        private static readonly ThreadLocal<IServiceWorker> threadWorker = new ThreadLocal<IServiceWorker>();

        private ContextUtil()
        {
        }

        public static object GetContextFromLogicalCallContext(string key)
        {
            return CallContext.LogicalGetData(key);
        }

        public static IServiceWorker GetWorkerFromLogicalCallContext()
        {
            return CallContext.LogicalGetData(WORKER_KEY) as IServiceWorker;
        }

        public static IServiceWorker GetWorkerFromThreadLocal()
        {
            return threadWorker.Value;
        }

        public static void SetWorkerToThreadLocal(IServiceWorker worker)
        {
            threadWorker.Value = worker;
        }
    }
}
