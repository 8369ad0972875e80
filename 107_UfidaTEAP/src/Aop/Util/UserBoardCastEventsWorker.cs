/*
 * Runs as a thread that sends queued broadcast events. addEvent serializes objects into the queue.
 * Run pops each dispatch entry, splits its links across BroadcastParall sub-threads, and waits for
 * them before popping the next entry. PleaseWaiting pauses dispatch, and Run finishes once a drain
 * leaves the queue empty. The pause between sub-thread starts is read from a properties file in
 * the constructor.
 */
using System;
using System.IO;
using System.Threading;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Aop.Util;
using System.Collections;
namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Worker thread that dispatches queued user broadcast events.
    /// </summary>
    public sealed class UserBoardCastEventsWorker : SupportClass.ThreadClass
    {
        private static readonly ILog LogP = LogFactory.getInstance(typeof(UserBoardCastEventsWorker));
        private bool stopped = false;
        EventQuene events;
        public bool PleaseWaiting
        {
            get
            {
                return pleaseWaiting;
            }
            set
            {
                pleaseWaiting = value;
            }
        }
        private bool pleaseWaiting = false;
        private int dispatcher_sendinterval;
        public UserBoardCastEventsWorker()
        {
            // The flag is cleared only when Run starts.
            stopped = true;
            events = new EventQuene();
            StreamReader inputReader = new StreamReader("userBoardCast.properties");
            string userBroadcastproperties = inputReader.ReadToEnd();
            // The file is split on both ':' and ';', and the fourth token is parsed as the send
            // interval in milliseconds.
            string[] strs = userBroadcastproperties.Split(new char[] { ':', ';' });
            dispatcher_sendinterval = Convert.ToInt32(strs[3].Trim().ToString());
        }
        public override void Run()
        {
            stopped = false;
            LogP.Debug("开始发送广播事件->" + this.Name);
            EventDispatchQuene edqueue;
            while (!stopped)
            {
                edqueue = events.popEvent();
                while (edqueue != null)
                {
                    try
                    {
                        //当发送广播有问题时不再继续发送后续的广播
                        while (PleaseWaiting && events.length() < 1)
                        {
                            Thread.Sleep(50);
                        }
                        // The link count decides how many sub-threads are started. For example,
                        // 130 links give threadnum 3 and nper 44, so the ranges are [0,44),
                        // [44,88) and [88,130). With 10 links there is one thread, nper is 11, and
                        // the end is clamped to 10.
                        int index = edqueue.getLinks().Length;
                        Queue Broadcastqueue = new Queue();
                        //////////////并行发送广通////////////////////
                        int threadnum = 0;
                        if (index >= 64)
                            threadnum = (index / 64) + 1;
                        else
                            threadnum = 1;

                        if (index > 0)
                        {
                            int startclient = 0;
                            int nper = ((index) / threadnum) + 1;
                            for (int taskid = 0; taskid < threadnum; taskid++)
                            {
                                // The end is clamped to index, so the last range never runs past
                                // the final link.
                                int endclient = ((taskid + 1) * nper <= index) ? (taskid + 1) * nper : index;
                                BroadcastParall subthread = new BroadcastParall(edqueue, startclient, endclient, dispatcher_sendinterval, Broadcastqueue);
                                startclient = endclient;
                                subthread.Name = taskid + "";
                                subthread.Start();
                                Thread.Sleep(dispatcher_sendinterval);
                            }
                            // Broadcastqueue is passed to every sub-thread. This loop polls every
                            // 100 ms until it holds one entry per started sub-thread.
                            while (Broadcastqueue.Count < threadnum)
                            {
                                LogP.Debug("广播分线程数：" + threadnum + ",完成的线程数" + Broadcastqueue.Count);
                                Thread.Sleep(100);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogP.Error("sent broadcast event exception ", e);
                    }
                    // When set, this holds the worker after each entry until the flag is cleared.
                    while (PleaseWaiting)
                    {
                        Thread.Sleep(50);
                    }
                    edqueue = events.popEvent();
                }
                // The flag is recomputed from the queue length after every drain, so a halt that
                // arrives while events remain is overwritten here.
                if (events.length() == 0)
                    stopped = true;
                else
                    stopped = false;
            }
            LogP.Debug("结束发送广播事件->" + this.Name);
        }
        public void halt()
        {
            stopped = true;
        }
        public void addEvent(object obj)
        {
            // The event is stored in serialized byte form, not as the live object.
            events.pushEvent(SerializationHelper.SerializeObjectTobyte(obj));
        }
    }

}
