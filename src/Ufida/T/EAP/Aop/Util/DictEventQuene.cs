using System;
using System.Threading;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The rest of DictEventQuene: the disk store its values go to when signalled.
    /// </summary>
    public sealed partial class DictEventQuene
    {
        [NonSerialized]
        public DiskStore diskStore;

        /// <summary>
        /// Queues the value and stores it.
        /// </summary>
        public void notifyWakeSignal(Object key, Object value)
        {
            addEvent(key, value);
            if (diskStore != null)
            {
                diskStore.store(key, value);
            }
        }

        /// <summary>
        /// Wakes a reader waiting for an event.
        /// </summary>
        public void notifyWait()
        {
            lock (this)
            {
                Monitor.PulseAll(this);
            }
        }

        public void halt()
        {
            clear();
            notifyWait();
        }
    }
}
