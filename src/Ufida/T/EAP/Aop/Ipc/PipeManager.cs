using System.Threading;

namespace Ufida.T.EAP.Aop.Ipc
{
    /// <summary>
    /// Runs the requests read from the server's pipes.
    /// </summary>
    public class PipeManager
    {
        /// <summary>
        /// Queues work on the process thread pool.
        /// </summary>
        public class WorkPool
        {
            public void Queue(ThreadPoolExecute execute, object state)
            {
                ThreadPool.QueueUserWorkItem(s => execute(s), state);
            }
        }

        private readonly WorkPool pool = new WorkPool();

        public WorkPool Pool
        {
            get { return pool; }
        }
    }
}
