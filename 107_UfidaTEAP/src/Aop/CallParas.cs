/*
 * Carries the connection and target settings for one remote call in a single serializable object.
 * Callers fill it through public fields, a listener property, or constructors that each set only
 * some of the settings.
 */
using System;
using System.Security.Permissions;
using Ufida.T.EAP.AopBase.Melverel.Aop;

namespace Ufida.T.EAP.Aop
{
	/// <summary>
	/// 远程调用参数：
	///     包括连接方式和服务器参数。
	/// </summary>
	[Serializable]
	public class CallParas
	{

		public Client.Protocol Protocol;
		public string HostAndPort;
		public string HttpcallUrl;
		public string Sessionid;
		public string ClassName;
        public string AssmblyName;
		public Type RealInterfaceType;
		public IErrorHandler ExceptionHandler;
		/// <summary>
		/// Sync starts as true for every constructor and stays true unless a caller changes it.
		/// </summary>
		public bool Sync = true;

		public CallParas() { }
		public CallParas(string hostAndPort)
		{
			this.HostAndPort = hostAndPort;
		}

		/// <summary>
		/// Sets only these five fields; AssmblyName, RealInterfaceType, ExceptionHandler and the
		/// listener stay null until assigned.
		/// </summary>
		public CallParas(Client.Protocol protocal, string hostAndPort, string httpCallUrl/*=http://host:port/path/HttpCallService.aspx?cs=*/, string className, string sessionid)
		{
			this.ClassName = className;
			this.Protocol = protocal;
			this.HostAndPort = hostAndPort;
			this.HttpcallUrl = httpCallUrl;
			this.Sessionid = sessionid;
		}
		
		#region 成员

		private AyncListener listener = null;

		public AyncListener Listener
        {
            get { return this.listener; }
            set { this.listener = value; }
        }
		#endregion
	}
}
