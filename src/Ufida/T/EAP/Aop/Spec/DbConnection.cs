using System;
using System.Net.Sockets;

namespace Ufida.T.EAP.Aop.Spec
{
    /// <summary>
    /// One pooled connection to the application server.
    /// </summary>
    public class DbConnection
    {
        private readonly TcpClient client;

        public DbConnection(TcpClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Whether the server is still connected.
        /// </summary>
        public bool Ping()
        {
            try
            {
                return client.Connected && !(client.Client.Poll(0, SelectMode.SelectRead) && client.Client.Available == 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close()
        {
            client.Close();
        }
    }
}
