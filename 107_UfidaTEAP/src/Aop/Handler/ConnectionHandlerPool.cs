/*
 * A FIFO queue of ServiceHandler objects. Enqueue and Dequeue both lock the queue's SyncRoot and
 * pause 100 ms while they hold that lock, and Dequeue gives null when the queue is empty.
 */
using System.Collections;
using System.Threading;

namespace Ufida.T.EAP.Aop.Handler
{
    /// <summary>
    /// FIFO 
    /// </summary>
	public class ConnectionHandlerPool
    {
        Queue SyncdQ = new Queue();
	    public void Enqueue(ServiceHandler handler)
        {
            lock (SyncdQ.SyncRoot)
            {
                SyncdQ.Enqueue(handler);
                Thread.Sleep(100);
            }
        }
     
        public ServiceHandler Dequeue()
        {
            lock(SyncdQ.SyncRoot)
            {
                Thread.Sleep(100);
                return (ServiceHandler)((SyncdQ.Count > 0) ? SyncdQ.Dequeue() : null);
            }
        }
     
        /// <summary>
        /// Count is read without taking the lock.
        /// </summary>
        public int Count
        {
            get { return SyncdQ.Count; }
        }
     
        public object SyncRoot
        {
            get { return SyncdQ.SyncRoot; }
        }
    }
}
