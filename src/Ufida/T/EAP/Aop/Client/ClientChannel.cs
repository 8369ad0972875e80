using System.Net.Sockets;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The rest of ClientChannel: keeping the TCP connection to the server. In the LocalCall mode,
    /// or with no server host set, the client has no connection.
    /// </summary>
    public sealed partial class ClientChannel
    {
        public ClientReceiveHandler ReceiveHandler
        {
            get
            {
                if (receiveHandler == null)
                {
                    receiveHandler = new ClientReceiveHandler(this);
                }
                return receiveHandler;
            }
        }

        public NetworkStream getStream()
        {
            return stream;
        }

        public bool isConnected()
        {
            return connected;
        }

        private void maintainConnection()
        {
            lock (connLockObject)
            {
                if (ClientConstants.localCall || string.IsNullOrEmpty(serverAddr))
                {
                    return;
                }
                connect();
            }
        }

        /// <summary>
        /// Connects to the next host of the cluster.
        /// </summary>
        private void reconnect()
        {
            if (ClientConstants.clusterHosts == null || ClientConstants.clusterHosts.Count == 0)
            {
                return;
            }
            clusterIndex = (clusterIndex + 1) % ClientConstants.clusterHosts.Count;
            serverAddr = (string)ClientConstants.clusterHosts[clusterIndex];
            serverPort = System.Convert.ToInt32(ClientConstants.clusterPorts[clusterIndex]);
            maintainConnection();
        }
    }
}
