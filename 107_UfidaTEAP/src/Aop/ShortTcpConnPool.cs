/*
 * Holds a pool size of ten and two ArrayList fields for connections; the private constructor
 * allows creation only inside the class.
 */
using System.Net.Sockets;
using System.Collections;

namespace Ufida.T.EAP.Aop
{
	/// <summary>
	///		创建管理多个TCP连接的连接池.
	///	</summary>
	public sealed class ShortTcpConnPool
    {
        private int PoolSize = 10;

        private ArrayList noUseConns = null;

        private ArrayList useConns = null;

        private ShortTcpConnPool INSTANCE = null;
        private ShortTcpConnPool() { }
    }
}
