// Replacement for SmartThreadPool (no registry serves it): queued work items run on at most
// MaxWorkerThreads background threads; a worker idle for IdleTimeout seconds ends while more than
// MinWorkerThreads are running.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
    public delegate object WorkItemCallback(object state);

    public class STPStartInfo
    {
        public int IdleTimeout { get; set; } = 60;

        public int MaxWorkerThreads { get; set; } = 25;

        public int MinWorkerThreads { get; set; }
    }

    public class SmartThreadPool
    {
        private readonly STPStartInfo startInfo;
        private readonly Queue<KeyValuePair<WorkItemCallback, object>> items = new Queue<KeyValuePair<WorkItemCallback, object>>();
        private int workers;
        private int idle;

        public SmartThreadPool(STPStartInfo stpStartInfo)
        {
            startInfo = stpStartInfo;
        }

        public void QueueWorkItem(WorkItemCallback callback, object state)
        {
            lock (items)
            {
                items.Enqueue(new KeyValuePair<WorkItemCallback, object>(callback, state));
                if (idle > 0)
                {
                    Monitor.Pulse(items);
                }
                else if (workers < Math.Max(1, startInfo.MaxWorkerThreads))
                {
                    workers++;
                    new Thread(Work) { IsBackground = true }.Start();
                }
            }
        }

        private void Work()
        {
            while (true)
            {
                KeyValuePair<WorkItemCallback, object> item;
                lock (items)
                {
                    while (items.Count == 0)
                    {
                        idle++;
                        bool woken = Monitor.Wait(items, TimeSpan.FromSeconds(startInfo.IdleTimeout));
                        idle--;
                        if (!woken && items.Count == 0 && workers > startInfo.MinWorkerThreads)
                        {
                            workers--;
                            return;
                        }
                    }
                    item = items.Dequeue();
                }
                try
                {
                    item.Key(item.Value);
                }
                catch (Exception)
                {
                    // A work item's exception belongs to its result, not to the worker thread.
                }
            }
        }
    }
}
