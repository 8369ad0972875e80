/*
 * Holds private static slots for a session-id Hashtable, an EAP log source and a single instance.
 * Because the only constructor is private, no outside code can create one.
 */
using System.Collections;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop
{
	#region 类:HttpSessionManager
	/// <summary>
	/// 用于缓存客户端访问的SessionID与对方的关系。
	/// </summary>
	public sealed class HttpSessionManager
	{
		private static Hashtable sessionIDs=null;
		private static readonly ILog log=LogManager.ForSource("EAP");
		private static HttpSessionManager INSTANCE = null;

		private HttpSessionManager(){}
		static HttpSessionManager()
		{}
	}
	#endregion
}
