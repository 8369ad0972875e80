using System.Threading;
using System.Threading.Tasks;
using Ufida.T.EAP.Aop.Imp;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// Notifies broadcast listeners off the caller's thread.
    /// </summary>
    public sealed class AsyncInvoke
    {
        private AsyncInvoke()
        {
        }

        /// <summary>
        /// Runs the listener on the thread pool; a priority broadcast gets a thread of its own.
        /// </summary>
        public static void invokeAsyncWorkerFunctionWithPriority(BroadcastListener listener, BroadcastInfo info, string message, string indentify, bool priority)
        {
            if (priority)
            {
                Task.Factory.StartNew(() => listener(info, message, indentify), TaskCreationOptions.LongRunning);
            }
            else
            {
                ThreadPool.QueueUserWorkItem(state => listener(info, message, indentify));
            }
        }
    }
}
