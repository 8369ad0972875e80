using System.Threading;

namespace Ufida.T.EAP.Aop.Handler
{
    /// <summary>
    /// The rest of ConnManager: the count of its open connections and its general work queue.
    /// </summary>
    public sealed partial class ConnManager
    {
        /// <summary>
        /// The manager's general work queue, stopped when the manager shuts down.
        /// </summary>
        public sealed class GeneralQueue
        {
            public bool Stopped { get; private set; }

            public void stop()
            {
                Stopped = true;
            }
        }

        private readonly GeneralQueue generalQ = new GeneralQueue();
        private int currentConnection;

        public int IncConnection()
        {
            return Interlocked.Increment(ref currentConnection);
        }

        public int DecConnection()
        {
            return Interlocked.Decrement(ref currentConnection);
        }

        public int setCurrentConnection(int count)
        {
            Interlocked.Exchange(ref currentConnection, count);
            return count;
        }
    }
}
