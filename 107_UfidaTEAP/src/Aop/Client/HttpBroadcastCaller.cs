/*
 * Polls an HTTP endpoint for broadcast messages on behalf of a client and hands each message to
 * registered listeners. The constructor derives the call URL and credentials from ClientConstants
 * and seeds a shared event queue with a RECEIVE event. It then runs sendAndReceive asynchronously
 * up to twelve times, waiting a bounded time for each run. sendAndReceive stores the fetched
 * response on the head event, or queues the shared connError event on failure. broadcast drains
 * the queue, dispatching RECEIVE events to listeners and stopping on EXIT, while listener
 * registration and dispatch share BOARDCAST_LOCK.
 */
using System;
using System.Collections;
using System.Net;
using System.Collections.Generic;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Util;
using static Ufida.T.EAP.Aop.Util.SupportClass;
using Ufida.T.EAP.DataStruct.Interface;
using Ufida.T.DataStruct;
using Ufida.T.EAP.Logging; 
using Ufida.T.SM.UIP; 
using ErrorDispatcher=Ufida.T.EAP.ErrorInfo.ErrorDispatcher;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// this <code>HttpBroadcastCaller</code> is called by proxy to invoke the server-service. it manager and encapsulate the aop communication strategies.
    /// and also it handlers the broadcast.
    /// </summary>
    public class HttpBroadcastCaller
    {
        /// <summary>
        /// Its signature matches notifyBroadCastListener.
        /// </summary>
        private delegate void broadCastNotifyDelegate(BroadcastListener listener, object obj);
        private static readonly ILog Log = LogManager.GetLogger(typeof(HttpBroadcastCaller));
        private string origalCallUrl;
        private string httpCallUrl;
        private string connUser;
        private string connPassword;
        private CookieContainer cc = new CookieContainer();
        private int stamp = 0;
        private string cuid;
 
        #region broadcast 集群处理的API
        /// <summary>
        /// Guarded by BOARDCAST_LOCK; ArrayList accepts duplicates, so a listener added twice is
        /// notified twice per message.
        /// </summary>
        private IList broadcastListeners = new ArrayList();
        private Object BOARDCAST_LOCK = new Object();
        #endregion broadcast

        #region some exception to hold;
        /// <summary>
        /// Shared by the constructor, sendAndReceive and broadcast; the constructor replaces this
        /// instance before use.
        /// </summary>
        private EventQuene receiveEvents = new EventQuene();
        private Exception timeoutEx = ExceptionFactory.GetTimeoutEx();
        private Exception connectEx = ExceptionFactory.GetConnectEx();
        private Exception serviceChannelClosedEx = ExceptionFactory.GetServiceChannelClosedEx();
        private Exception sendMessageEx = ExceptionFactory.GetSendMessageEx();
        private Exception notMyResponseMessageEx = ExceptionFactory.GetNotMyResponseMessageEx();
        private Exception unKnowenException = ExceptionFactory.GetunKnowenException();
        private UEventInfo success = new UEventInfo(EventConstants.SENDSUCCESS, null);
        /// <summary>
        /// A single instance reused for every failure: each failure overwrites its content with the
        /// latest exception, so every queued entry of it refers to the same object and exception.
        /// </summary>
        private UEventInfo connError = new UEventInfo(null, null);
        private bool connExitFlag = false;
        #endregion

        // this <code>HttpBroadcastCaller</code> is called by agent proxy;
        public HttpBroadcastCaller()
        {
            Invoker call = this.broadcast;
            Invoker recevieCall = this.sendAndReceive;
            if (ClientConstants.cluster == true &&ClientConstants.clusterHosts!=null && ClientConstants.clusterHosts.Count > 0)
            {
                httpCallUrl = "http://" + ClientConstants.clusterHosts[0] + ":" + ClientConstants.clusterPorts[0] + "/UFAOP?clientid=" + ClientConstants.cuid;
            }
            else
            {
                httpCallUrl = ClientConstants.httpcallUrl + "?clientid=" + ClientConstants.cuid;
            }
            connUser = ClientConstants.connUser;
            connPassword = ClientConstants.connPassword;
            cuid = ClientConstants.cuid.ToString();

            receiveEvents = new EventQuene();
            // The content starts as 0 and is replaced with the response list by sendAndReceive.
            UEventInfo info = new UEventInfo(EventConstants.RECEIVE, 0);
            receiveEvents.Add(info);
            // Bounds the constructor's blocking: with broardcastPollTime at 5 seconds, twelve
            // rounds wait at most 12 × 5 = 60 seconds in total.
            int loopCount = 12;
            while (loopCount > 0)
            {
                bool isTimeout=false;
                IAsyncResult asynResult =recevieCall.BeginInvoke(null, null, recevieCall);
                // WaitOne takes milliseconds, hence the multiplication by 1000.
                bool success= asynResult.AsyncWaitHandle.WaitOne(ClientConstants.broardcastPollTime * 1000);
                if (success)
				{
					// EndInvoke is only called once the handle has signalled; a timed-out call is
					// not waited for and keeps running on its pool thread.
					recevieCall.EndInvoke(asynResult);
				}
				else
				{
					isTimeout=true;
				}
				if(ClientConstants.debug)
				{
					if(success)
						Log.Debug(StringResource.GetStr("SYS001539"),new string[]{ClientConstants.host+":"+ClientConstants.port});
					else
						Log.Debug(StringResource.GetStr("SYS001540"),new string[]{ClientConstants.host+":"+ClientConstants.port});
				}
				//增加这个判断的作用是，在广播没结束前发送了其他http请求，因为使用的是同一个连接符Cookie，广播接收的时间拉长
				if(isTimeout)
				{
					// On timeout the head event is dropped and the same info object is appended
					// again, so the next sendAndReceive reads whatever event is now at the head.
					UEventInfo handInfo = (UEventInfo) receiveEvents.removeFirst();
                    receiveEvents.Add(info);
                }

                loopCount -= 1;
            }
        }

        #region core logic method ;
        /// <summary>
        /// main thread method
        /// </summary>
        private void broadcast(object state)
        {
            while (true)
            {
                try
                {
                    // A RECEIVE event must carry the ArrayList stored by sendAndReceive, or the
                    // dispatch below fails.
                    UEventInfo eventInfo = (UEventInfo)receiveEvents.removeFirst();
                    if (EventConstants.RECEIVE == eventInfo.getType())
                    {
                        notifyAllBoardCastListeners(eventInfo);
                    }
                    //是否需要退出
                    else if (eventInfo.getType() == EventConstants.EXIT)
                    {
						if(ClientConstants.debug)
							Log.Debug(StringResource.GetStr("SYS001541"),new string[]{ClientConstants.host+":"+ClientConstants.port});
						// EXIT is the only event that ends this loop.
						break;
                    }
                }
                catch (Exception e)
                {
                    // Any failure, such as a bad cast or empty content, queues the shared
                    // connError event instead of ending the loop.
                    this.receiveEvents.Add(connError);
                }
            }
        }

        private void sendAndReceive(Object state)
        {
            UEventInfo eventInfo = null;
            try
            {
                // getHeadEvent reads without removing, so the event stays queued for broadcast or
                // for the constructor's timeout handling.
                eventInfo = (UEventInfo)receiveEvents.getHeadEvent();
                if (eventInfo.getType() == EventConstants.RECEIVE)
                {
                    // No request object is passed in here.
                    eventInfo.setContent(getResponse(null));
                }
                else
                {
					if(ClientConstants.debug)
						Log.Error(StringResource.GetStr("SYS001542"),new string[]{eventInfo.getType().ToString(),ClientConstants.host+":"+ClientConstants.port});
                }
            }
            catch (Exception e)
            {
                connError.setContent(e);
                this.receiveEvents.Add(connError);
            }
        }

        private ArrayList getResponse(HttpWebRequest request)
        {
            // The engypt flag selects the decrypting path; otherwise AopHttpUtil reads the
            // response.
            if (ClientConstants.engypt)
            {
                return KeyAlogrithms.DESDecrypt(request.EndGetResponse);
            }
            return AopHttpUtil.getResponse(request);
        }

        private void notifyBroadCastListener(BroadcastListener listener, Object obj)
        {
            // The as cast yields null when obj is not a BroadcastInfo, and the listener then
            // receives null.
            listener(obj as BroadcastInfo, null, null);
        }

        /// <summary>
        /// save the broadcast message and  notify all the BroadcastListener to consume
        /// </summary>
        /// <param name="eventInfo"></param>
        private void notifyAllBoardCastListeners(UEventInfo eventInfo)
        {
            IEnumerator it = null;
            lock (BOARDCAST_LOCK)
            {
                // The copy is taken under the lock so listeners can add or remove themselves
                // during dispatch without invalidating the enumerator, and callbacks run outside
                // the lock.
                it = new ArrayList(broadcastListeners).GetEnumerator();
            }

            ArrayList objs = (ArrayList) eventInfo.getContent();
			if(ClientConstants.debug)
				Log.Debug("currEvent"+eventInfo.getType());
            // Only the first element is forwarded; an empty list throws
            // ArgumentOutOfRangeException, which broadcast catches.
            object obj = objs[0];
            while (it.MoveNext())
            {
                BroadcastListener listener = it.Current as BroadcastListener;
                notifyBroadCastListener(listener, obj);
            }
        }
        #endregion

        #region broadcast API
        /// <summary>
        /// add listener per type
        /// </summary>
        /// <param name="listener"></param>
        public void addBroadcastListener(BroadcastListener listener)
        {
            lock (BOARDCAST_LOCK)
            {
                broadcastListeners.Add(listener);
            }
        }

        /// <summary>
        /// remove listener and stop the relative thread
        /// </summary>
        /// <param name="listener"></param>
        public void removeBroadcastListener(BroadcastListener listener)
        {
            lock (BOARDCAST_LOCK)
            {
                // Remove deletes only the first matching entry; an unregistered listener leaves
                // the list unchanged.
                broadcastListeners.Remove(listener);
            }
        }
        #endregion
    }
}
