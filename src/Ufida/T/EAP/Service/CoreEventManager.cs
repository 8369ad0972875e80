using System.Collections;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// Queues the events of a service handler (connection closed, server broadcasts).
    /// </summary>
    public class CoreEventManager
    {
        /// <summary>
        /// The queued events.
        /// </summary>
        public class EventQueue
        {
            private readonly Queue queue = Queue.Synchronized(new Queue());

            public Queue Queue
            {
                get { return queue; }
            }
        }

        private readonly EventQueue events = new EventQueue();

        public Event createEvent(string name)
        {
            return new Event(name);
        }

        public void dispatchEvent(Event e)
        {
            events.Queue.Enqueue(e);
        }

        public EventQueue getQueue()
        {
            return events;
        }
    }
}
