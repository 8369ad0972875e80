using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Util;
using static Ufida.T.EAP.Aop.Util.SupportClass;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// this <code>ClientServiceWorker</code> is called by proxy to invoke the server-service. it manager and encapsulate the aop communication strategies.
    /// and also it handlers the broadcast.
    /// </summary>
    public partial class ClientServiceWorker : ThreadClass
    {
        private delegate void AyncNotifyDelegate(AyncListener listener, object obj);
        private delegate void broadCastNotifyDelegate(BroadcastListener listener, object obj);
        /// <summary>
        /// listener that handles broadcast.
        /// </summary>
        private IList broadcastListeners = new ArrayList();

        private IList mutiCastListeners = new ArrayList();

        private EventQuene syncReiceveEvents = new EventQuene();

        private IDictionary ayncListeners = new Hashtable(); // hashtable to simulate the async call;

        private VMID vmid;
        private bool pleaseWaiting = true;
        private bool running = false;

        private bool isStarted = false;

        // this channel is used to send/receive data;
        private ClientChannel channel = null;

        // this dispatcher is used to send data;
        private ClientEventDispatcher dispatcher = null;

        // this receiver is used to receive data;
        private ClientReceiveHandler receiver = null;

        // key  lock
        private Object LOCK = new Object();
        private Object SYNC_CALL_LOCK = new Object();
        private Object AYNC_CALL_LOCK = new Object();
        private Object BOARDCAST_LOCK = new Object();

        // The maximum of the consecutive throw
        private const int MAX_THROWS = 500;

        // this <code>ClientServiceWorker</code> is called by agent proxy;
        public ClientServiceWorker()
        {
            vmid = new VMID();
            channel = new ClientChannel(null, -1); // create tpc ;
            dispatcher = new ClientEventDispatcher(channel, channel.ReceiveHandler); // send event message;
            receiver = channel.ReceiveHandler; // receive event message 

            receiver.Start(); // start receiver and listen;
            dispatcher.Start(); // start dispathcher and ready to send events; 
        }

        /// <summary>
        /// if Startup is true , the server is connected; otherwise is not connected;
        /// </summary>
        public bool Startup => isStarted;

        public bool Running => running;

        public bool PleaseWaiting
        {
            get => pleaseWaiting;
            set => pleaseWaiting = value;
        }

        /// <summary>
        /// get isConnected
        /// </summary>
        public bool Connected => (channel != null && channel.Connected && Startup);
    }
}
