using System.Collections;
using System.Net.Sockets;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The server's open client connections by socket.
    /// </summary>
    public sealed class ConnectionPool
    {
        private static readonly Hashtable connections = Hashtable.Synchronized(new Hashtable());

        private ConnectionPool()
        {
        }

        public static void putConnection(Socket socket, ConnectionRecord record)
        {
            connections[socket] = record;
        }

        public static ConnectionRecord getConnection(Socket socket)
        {
            return (ConnectionRecord)connections[socket];
        }

        public static void removeConnection(Socket socket)
        {
            connections.Remove(socket);
        }
    }
}
