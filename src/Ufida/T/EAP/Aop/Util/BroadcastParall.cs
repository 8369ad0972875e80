using System.Collections;
using System.IO;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Sends a broadcast to a range of its client links on a thread of its own, then reports
    /// itself done on the shared queue.
    /// </summary>
    public class BroadcastParall : SupportClass.ThreadClass
    {
        private readonly EventDispatchQuene events;
        private readonly int start;
        private readonly int end;
        private readonly int interval;
        private readonly Queue done;

        public BroadcastParall(EventDispatchQuene events, int start, int end, int interval, Queue done)
        {
            this.events = events;
            this.start = start;
            this.end = end;
            this.interval = interval;
            this.done = done;
        }

        public override void Run()
        {
            object[] links = events.getLinks();
            for (int i = start; i < end; i++)
            {
                Stream stream = links[i] as Stream;
                if (stream != null)
                {
                    try
                    {
                        stream.Write(events.Data, 0, events.Data.Length);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
            lock (done.SyncRoot)
            {
                done.Enqueue(Name);
            }
        }
    }
}
