using System;
using System.Net.Sockets;
using Ufida.T.EAP.Aop.Util;
using static Ufida.T.EAP.Aop.Util.SupportClass;
using Ufida.T.EAP.Logging;
using Ufida.T.DataStruct;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// ClientReceiveHandler listen a queueu to get a event to respose the event
    /// </summary>
    public partial class ClientReceiveHandler : ThreadClass
    {
        // <summary>
        // receive events
        // </summary>
        private bool running = false;

        // <summary>
        // in this version,it is non-useable
        // </summary>
        private bool pleaseWaiting = true;

        // <summary>
        // reference to the quque that contains events
        // </summary>
        private EventQuene events;

        private Object READ_LOCK = new Object();
        private Object WRITE_LOCK = new Object();

        // <summary>
        // error event in ClientContants,Using for Send event,
        // </summary>
        private UEventInfo error = new UEventInfo(EventConstants.ERROR, null);

        internal ClientChannel channel = null;

        /// <summary>
        /// server socket
        /// </summary>
        NetworkStream stream = null;

        /// <summary>
        ///  tcp communication max waitting 
        /// </summary>
        const int receiveWaitTime = 30;

        /// <summary>
        /// get the running status 
        /// </summary>
        public virtual bool Running
        {
            get => running;
        }

        public virtual bool PleaseWaiting
        {
            get => pleaseWaiting;
            set => pleaseWaiting = value;
        }

        // it used to as the default conctructor
        public ClientReceiveHandler(ClientChannel channel)
        {
            this.stream = channel.getStream();
            events = new EventQuene();
            this.channel = channel;
            running = true;
        }
    }
}
