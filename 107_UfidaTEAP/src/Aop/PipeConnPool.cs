/*
 * Offers static calls to remove or fetch a PipeCallServiceWorker, with or without a session id,
 * next to a static pool size and worker list. RemoveWorker leaves the list untouched and both
 * GetWorker overloads return null, so callers must handle a null worker.
 */
using System.Net.Sockets;
using System.Collections;
using Ufida.T.EAP.Aop.Client;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop
{
	/// <summary>
	///		为客户端,服务器连接池句柄类(基于N-Pipe长连接管道处理的).
	///	</summary>
	public sealed class PipeConnPool
    {
        #region 初始化线程资源

        private static int PoolSize = 0;

        // 工作连接
        private static ArrayList workers = null;
        #endregion

        private PipeConnPool INSTANCE = null;

        private PipeConnPool() { }

        public static void RemoveWorker(PipeCallServiceWorker pcworker)
        {
        }

        public static PipeCallServiceWorker GetWorker()
        {
            return null;
        }

        public static PipeCallServiceWorker GetWorker(string sessionid)
        {
            return null;
        }
    }
}
