using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Process-wide settings of the framework: where its logs go, whether scheduled services are
    /// loaded from the system database, and the client's connection to the server.
    /// </summary>
    public sealed class AppGlobal
    {
        /// <summary>
        /// The client's connection to the application server.
        /// </summary>
        public class ClientUserSession
        {
            private Socket socket;

            public Socket GetSocket()
            {
                return socket;
            }

            public void SetSocket(Socket socket)
            {
                this.socket = socket;
            }
        }

        private static int syncLoadScheduing;

        public static readonly ClientUserSession UserSession = new ClientUserSession();

        private AppGlobal()
        {
        }

        /// <summary>
        /// The folder of the framework's log files (that of the log); made when missing.
        /// </summary>
        public static string LogPath
        {
            get
            {
                string path = Ufida.T.EAP.Logging.LogConfiguration._LOGDIR;
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Reads the settings (appSettings SyncLoadScheduing: 1 loads scheduled services from the
        /// system database).
        /// </summary>
        public static void Load()
        {
            int.TryParse(ConfigurationManager.AppSettings["SyncLoadScheduing"], out syncLoadScheduing);
        }

        public static int getSyncLoadScheduing()
        {
            return syncLoadScheduing;
        }

        public static int getTid()
        {
            return Thread.CurrentThread.ManagedThreadId;
        }
    }
}
