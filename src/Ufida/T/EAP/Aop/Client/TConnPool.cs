using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Ufida.T.EAP.Aop.Spec;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// A pool of connections to the application server at "host:port".
    /// </summary>
    public class TConnPool
    {
        private readonly string host;
        private readonly int port;
        private readonly int initConns;
        private readonly Queue<DbConnection> idle = new Queue<DbConnection>();

        public TConnPool(string hostAndPort, int initConns)
        {
            string[] parts = hostAndPort.Split(':');
            this.host = parts[0];
            this.port = parts.Length > 1 ? int.Parse(parts[1]) : ClientConstants.port;
            this.initConns = initConns;
        }

        public string getHost()
        {
            return host;
        }

        /// <summary>
        /// Opens the initial connections; throws when the server cannot be reached.
        /// </summary>
        public void connectPool()
        {
            lock (idle)
            {
                for (int i = 0; i < initConns; i++)
                {
                    idle.Enqueue(new DbConnection(new TcpClient(host, port)));
                }
            }
        }

        public DbConnection getConn()
        {
            lock (idle)
            {
                if (idle.Count > 0)
                {
                    return idle.Dequeue();
                }
            }
            return new DbConnection(new TcpClient(host, port));
        }

        public void close(DbConnection conn)
        {
            lock (idle)
            {
                idle.Enqueue(conn);
            }
        }
    }
}
