/*
 * Keeps a queue of connection events that addEvent feeds, reads a client's registration record
 * from a socket, and shuts down through shutdown. shutdown stops generalQ and then lets halt
 * record the call in the current trace. Two loggers are held, one for the class and one named
 * "ServiceState".
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Encrypt;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Log;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Aop.Profile;

using Ufida.T.EAP.Portal;

using Ufida.T.EAP.Logging;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.Aop.Handler
{
    /// <summary>
    /// Must be single instance
    /// </summary>
    public sealed partial class ConnManager
    {
        // Set up logging
        private readonly static ILog log = LogManager.GetLogger(typeof(ConnManager));
        private readonly static ILog sslog = LogManager.GetLogger("ServiceState");

        private Hashtable checkUserHs = new Hashtable();
        private Thread connsHandler;
        private Thread timerHandler;
        private Timer idleTimer;
        private EventQuene conns=new EventQuene();

        public ConnManager()
        {
        }

        internal event EventHandler connHeartCheck;
        
        //Begin the thread to hanle tcp call
        private void run()
        {
        }
        //disNable ilegal connection 

        private void disNableTheErrorCon(Socket socket)
        {

        }

        //massage handlers of service
        private void startHandler(Socket socket)
        {
           
        }

        //get the register ifo of connection
        private RegisterInfo getRegisterInfo(Socket socket)
        {
            RegisterInfo ri = null;
            NetworkStream stream = null;

            stream = new NetworkStream(socket);
            byte[] bs = new byte[1024];
            // A single Read fills at most 1024 bytes, so both the text and the serialized record
            // are taken from that one buffer.
            int j = stream.Read(bs, 0, bs.Length);
            // The bytes are decoded as UTF-16 text; a message that starts with APPLY_HEAD gives
            // null, and no registration is parsed from it.
            string s = Encoding.Unicode.GetString(bs, 0, j);
            if (s.StartsWith(ResourceBook.APPLY_HEAD))
            {
                return null;
            }

            // The int at byte offset 8 plus 12 gives the length passed to deSerialize, and the
            // user agent is the text after the last APPLY_TIER marker.
            ri = ObjectUtiversal.deSerialize(bs, BitConverter.ToInt32(bs, 8) + 12) as RegisterInfo;
            ri.userInfo.UserAgent = s.Substring(s.LastIndexOf(ResourceBook.APPLY_TIER)+ResourceBook.APPLY_TIER.Length);
            return ri;
        }

        private void shutdown()
        {
            // generalQ stops before halt records its trace entry.
            generalQ.stop();
            this.halt();
        }

        public void halt()
        {
            TracingInfo.CurrentTrace().Record(this.GetType().FullName + " Invoked halt()");
       }

        public void addEvent(Object obj)
        {
            conns.Enqueue(obj);
        }
	}
}
