/*
 * Runs a background consumer for key/value events. The singleton's constructor queues Run on the
 * thread pool. Run then loops forever, taking pairs from the shared DictEventQuene that addEvent
 * fills and passing each pair to WriteToDisk, which returns at once. DictEventQuene is a first-in,
 * first-out list guarded by its own monitor: adding an event pulses a waiter, and taking from an
 * empty queue waits and then returns null.
 */
using System;
using System.Collections;
using System.Threading;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Util
{
    public sealed class PersistSerilizeWorker
    {
        private static readonly Ufida.T.EAP.Logging.ILog log;
        private static DictEventQuene events = new DictEventQuene();
        /// <summary>
        /// Static initializers run in the order they are written, so events already exists when
        /// this constructor starts Run.
        /// </summary>
        private static PersistSerilizeWorker INSTANCE = new PersistSerilizeWorker();
        private PersistSerilizeWorker()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.Run), null);
        }
        public static PersistSerilizeWorker Instance(){
            return INSTANCE;
        }


        private void Run(Object stateObject)
        {
            try
            {
                while (true)
                {
                    Object[] objs = null;
                    // getEvent returns null after any wake-up on an empty queue, so this loop
                    // retries until it gets an item.
                    while (objs == null)
                    {
                        objs = (Object[])events.getEvent();
                    }
                    // The catch around each item keeps one failed write from ending the loop.
                    try
                    {
                        WriteToDisk(objs[0], objs[1]);
                    }
                    catch (Exception e)
                    {
                        log.Error(e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }
        }


        private void WriteToDisk(Object key, Object value)
        {
            return;
	       
        }

        public static void halt()
        {
        }

        public static void addEvent(Object key, Object obj)
        {
            events.addEvent(key, obj);
        }

    }

    [Serializable]
    public sealed partial class DictEventQuene
    {
        private Hashtable KeyHash = new Hashtable();
        private ArrayList queue = new ArrayList();


        /**
         * add event to the end of the queue
         */
        public void addEvent(Object key, Object o)
        {
            // Adding and taking share this monitor, and the Pulse wakes one thread waiting in
            // getEvent.
            lock (this)
            {
                queue.Add(new Object[] { key, o });
                Monitor.Pulse(this);
            }

        }


        /**
         * get event from front of queue, wait till available
         */
        public Object[] getEvent()
        {
            lock (this)
            {
                if (queue.Count == 0)
                {
                    try
                    {
                        Monitor.Wait(this);
                    }
                    catch (Exception e)
                    {
                    }
                    // After Wait it returns null instead of checking the queue again, which leaves
                    // the retry to the caller.
                    return null;
                }
                else
                {
                    // Items are taken from index 0, so events come out in the order they were
                    // added.
                    Object obj = queue[0];
                    queue.RemoveAt(0);
                    return (Object[])obj;
                }
            }
        }

        /**
        * get event from front of queue, wait till available
        */
        public Object[] getEvent(long waitTime)
        {
            lock (this)
            {
                if (queue.Count == 0)
                {
                    try
                    {
                        // waitTime is in milliseconds and is cast to int. A timeout or a wake-up
                        // both give null.
                        Monitor.Wait(this, (int)waitTime);
                    }
                    catch (Exception e)
                    {
                    }
                    return null;
                }
                else
                {
                    Object obj = queue[0];
                    queue.RemoveAt(0);
                    return (Object[])obj;
                }
            }
        }

        /**
       * clean queue
       */
        public void clear()
        {
            lock (this)
            {
                queue.Clear();
            }
        }
    }
}
