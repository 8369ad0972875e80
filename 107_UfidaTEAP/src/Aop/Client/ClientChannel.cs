/*
 * Owns the client's TCP connection to the server. The constructor settles the host and port,
 * falling back to ClientConstants for either one. When clustering is on, it finds that host and
 * port pair's index in the cluster list. It then calls maintainConnection and, only for cluster
 * clients, falls back to reconnect if that throws. connect opens a fresh TcpClient, swaps in its
 * stream and sets timeouts, and the connected flag it keeps is what Connected reports. A one-shot
 * timer can be armed and disarmed around a watch period.
 */
using System;
using System.Net.Sockets;
using System.Timers;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Client
{
    public sealed partial class ClientChannel
    {
        private TcpClient socket;
        private NetworkStream stream;
        private int serverPort;
        private string serverAddr;
        private int waitTime = 5*1000;
        private ClientReceiveHandler receiveHandler = null;
        // for cluster,if connection create fail,will try serveral server host;
        private int clusterIndex = 0;
        // we send error msg to sendMessage ,then set stream=null
        private UEventInfo error = new UEventInfo(EventConstants.CONNERROR, null);
        // we send successful msgC to sendMessage ,then set stream=reconnect;
        private UEventInfo success = new UEventInfo(EventConstants.CONNSUCCESSFUL, null);
        private UEventInfo changeConn = new UEventInfo(EventConstants.CHANGECONNECT, null);
        private UEventInfo exitConn = new UEventInfo(EventConstants.EXITCONNECT, null);
        private static readonly ILog Log = LogManager.GetLogger(typeof(ClientChannel));
        private bool throwBroad = false;
        private Timer timer;
        private bool timerWatchStart = false;
        private ElapsedEventHandler timeWatchEvent;

        // a system maintain thread,if many client connected;        
        private bool connected = false;
        public bool Connected => connected;

        // the client connect and disconnect lock object
        private object connLockObject = new object();


        public ClientChannel(String host, int sPort)
        {
            timeWatchEvent = new ElapsedEventHandler(Exit);
            if (sPort <= 0)
                sPort = ClientConstants.port;
            if (host == null || host.Trim() == "")
                host = ClientConstants.host;
            if (ClientConstants.cluster)
            { // this is cluster client
                if (ClientConstants.clusterHosts != null)
                {
                    for (int i = 0; i < ClientConstants.clusterHosts.Count; i++)
                    {
                        // Host is matched case-insensitively and port exactly. If several entries
                        // match, the last one wins, e.g. matches at indexes 0 and 2 leave
                        // clusterIndex at 2.
                        if (host.Equals((string) ClientConstants.clusterHosts[i], StringComparison.OrdinalIgnoreCase)
                            && sPort == ((long) ClientConstants.clusterPorts[i]))
                        {
                            clusterIndex = i;
                        }
                    }
                }
            }

            serverPort = sPort;
            serverAddr = host;
            try
            {
                maintainConnection();
            }
            catch (Exception e)
            {
                // A non-cluster client swallows the failure here and the constructor returns
                // normally.
                if (ClientConstants.cluster)
                { // if client is cluster client;try serveral server hosts;
                    reconnect();
                }
            }
        }

        private void startWatchTimer()
        {
            // Repeated calls do nothing while a timer is armed. AutoReset false makes Exit fire at
            // most once, ClientConstants.timeout milliseconds after arming.
            if (!timerWatchStart)
            {
                timerWatchStart = true;
                timer = new Timer(ClientConstants.timeout);
                timer.Elapsed += timeWatchEvent;
                timer.AutoReset = false;
                timer.Enabled = true;
            }
        }

        private void stopWatchTimer()
        {
            if (timerWatchStart)
            {
                // The timer is disposed and dropped, so the next startWatchTimer always builds a
                // new one.
                timerWatchStart = false;
                timer.Enabled = false;
                timer.Elapsed -= timeWatchEvent;
                timer.Close();
                timer = null;
            }
        }

        private void Exit(object source, ElapsedEventArgs e)
        {
        }

        // ------------------------------------

        private void connect()
        {
            // Cleared first, so Connected reads false until the socket, stream and timeouts are
            // all in place.
            connected = false;
            // create the client tcp socket
            try
            {
                socket = new TcpClient(serverAddr, serverPort);
            }
            catch (Exception e)
            {
                throw;
            }
            // The old stream is closed only after the new socket has opened. If the TcpClient
            // constructor throws, the old stream is left untouched.
            if (stream != null)
            {
                try
                {
                    stream.Close();
                }
                catch (Exception e)
                { // ignore this exception
                }
            }

            stream = socket.GetStream();

            // Zero means no read limit (-1 is infinite). Otherwise reads may block for the call
            // timeout plus three minutes, e.g. the default 10,800,000 ms becomes 10,980,000 ms.
            if (ClientConstants.timeout == 0)
                socket.ReceiveTimeout = -1; //0
            else
                socket.ReceiveTimeout = ClientConstants.timeout + 3*60*1000; //SystemConstants.timeout

            socket.SendTimeout = -1;
            connected = true;
        }

        private void resumeConnect()
        {
            connected = true;
        }
    }
}
