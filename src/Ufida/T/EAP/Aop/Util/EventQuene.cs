using System;
using System.Threading;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The rest of EventQuene: the names its callers add and take events by.
    /// </summary>
    public sealed partial class EventQuene
    {
        public void Add(Object o)
        {
            addEvent(o);
        }

        public void Enqueue(Object o)
        {
            addEvent(o);
        }

        /// <summary>
        /// Takes the first event, waiting until there is one.
        /// </summary>
        public Object removeFirst()
        {
            lock (this)
            {
                while (queue.Count == 0)
                {
                    Monitor.Wait(this);
                }
                Object o = queue[0];
                queue.RemoveAt(0);
                return o;
            }
        }

        /// <summary>
        /// Queues a serialized broadcast to send.
        /// </summary>
        public void pushEvent(byte[] data)
        {
            addEvent(new EventDispatchQuene(data, new object[0]));
        }

        /// <summary>
        /// Takes the first broadcast to send, or null when none is queued.
        /// </summary>
        public EventDispatchQuene popEvent()
        {
            lock (this)
            {
                if (queue.Count == 0)
                {
                    return null;
                }
                Object o = queue[0];
                queue.RemoveAt(0);
                return o as EventDispatchQuene;
            }
        }

        public int length()
        {
            lock (this)
            {
                return queue.Count;
            }
        }

        /// <summary>
        /// The first event without taking it, or null.
        /// </summary>
        public Object getHeadEvent()
        {
            lock (this)
            {
                return queue.Count == 0 ? null : queue[0];
            }
        }
    }
}
