/*
 * Blocking queue of event objects, synchronized on the instance's own monitor. Producers append
 * with addEvent or push to the front with addPriorityEvent, and pulse one waiting consumer.
 * Consumers take items from the front. When the queue is empty, getEvent waits and then returns
 * null without dequeuing, so a consumer must loop and call again.
 */
using System;
using System.Collections;
using System.Threading;

namespace Ufida.T.EAP.Aop.Util
{
	/// <summary>
	/// 事件队列类
	/// 供异步触发事件使用(废弃)
	/// </summary>
    [Serializable]	
    public sealed partial class EventQuene
    {
        private ArrayList queue = new ArrayList();
        /**
         * add event to the end of the queue
         */
        public void addEvent(Object o)
        {
            lock (this)
            {
                queue.Add(o);
                // Wakes a single thread blocked in getEvent, which will then see a non-empty queue
                // on its next call.
                Monitor.Pulse(this);
            }
        }
        /// <summary>
        /// 在队列中，将优先发送事件添加到队列头部
        /// </summary>
        /// <param name="o"></param>
        public void addPriorityEvent(Object o)
        {
            lock (this)
            {
                // Inserting at index 0 makes this the next item returned, ahead of anything added
                // with addEvent.
                queue.Insert(0, o);
                Monitor.Pulse(this);
            }
        }

        /**
         * get event from front of queue, wait till available
         */
        public Object getEvent()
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
                    // Even after being woken by a pulse the caller gets null here, and the item
                    // stays queued for the next call.
                    return null;
                }
                else
                {
                    Object obj = queue[0];
                    queue.RemoveAt(0);
                    return obj;
                }
            }
        }

        /**
        * get event from front of queue, wait till available
        */
        public Object getEvent(long waitTime)
        {
            lock (this)
            {
                if (queue.Count == 0)
                {
                    try
                    {
                        // The long timeout is narrowed to int milliseconds, and the method returns
                        // null after the wait either way.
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
                    return obj;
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
