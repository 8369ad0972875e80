/*
 * Serves one long-lived client socket for the AOP layer, using a small framed protocol on top of
 * the buffer inherited from BaseServiceHandler. A one-byte head read decides the next step: a body
 * read for a request, a heartbeat, or closing the connection. A full body is decoded field by
 * field into a BaseData request, which is then dispatched either inline or on the thread pool. The
 * reply is encoded as an EngineData map and written under sendLock. A heart-check event from
 * ConnManager tracks idle time and sends HEART requests. Teardown goes through setNetDisConnected,
 * shutdown and the asynchronous kick-down delegate, and disconnectFlag stops further reads.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.IO;

using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Service.Sys;
using Ufida.T.EAP.Util;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Aop.Imp;
using System.Threading;
using Ufida.T.EAP.Service.Handler;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Service;
using Ufida.T.EAP.Service.Push;
using Ufida.T.EAP.Core;

namespace Ufida.T.EAP.Aop.Handler
{
    public sealed class ServiceHandler : BaseServiceHandler
    {
        /// <summary>
        /// The connection manager that raises heart-check ticks and keeps the live connection
        /// count. Both the subscription and the count are undone in shutdown.
        /// </summary>
        private ConnManager cm = null;
        private static readonly ILog log = LogFactory.GetLogger(typeof(ServiceHandler));

		private Socket socket;
		private string cuid;
		private int idleTime = 0;
		private bool inIdle = false;
		/// <summary>
		/// receiveLock serializes the head and body callbacks. sendLock makes sure only one reply
		/// is written to the socket at a time, so bytes from two replies never interleave.
		/// </summary>
		private object receiveLock = new object();
		private object sendLock = new object();

		/// <summary>
		/// dispatcher_sendinterval is the configured heartbeat period. lastDispatcherTime adds up
		/// the elapsed time from ticks until it passes that period.
		/// </summary>
		private int dispatcher_sendinterval;
		private long lastDispatcherTime;

		private IList disconnectListeners;
		/// <summary>
		/// Set once the connection is being torn down. Receive callbacks check it before starting
		/// another read, so no new I/O is posted afterwards.
		/// </summary>
		private bool disconnectFlag = false;

		/// <summary>
		/// Set when a full request body is decoded, and cleared by the next heart-check tick. A
		/// true value there means the client was active during the last interval.
		/// </summary>
		private bool dirty = false;

		/// <summary>
		/// Guards the kick-down delegate so that only one kick-down sequence runs at a time. It is
		/// reset when the sequence finishes.
		/// </summary>
		private bool kicked = false;
		public bool Kicked { get { return kicked; } set { kicked = value; } }
		private string ipStr;
		public string IpStr { get { return ipStr; } set { ipStr = value; } }
		private DateTime startTime;
		public DateTime StartTime { get { return startTime; } set { this.startTime = value; } }
		private System.Threading.Timer kickDowntimer;
		public bool Dirty {
			get { return dirty; }
			set { dirty = value; }
		}
		public string Cuid {
			get { return cuid; }
			set { cuid = value; }
		}
        /// <summary>
        /// Switches the handler to a new socket and posts a one-byte head read on it. The loop body
        /// always sets result to false, so it runs once, and a failure to post is only logged.
        /// </summary>
        public void resetSocket(Socket socket)
        {
			this.socket = socket;
			bool result = true;

			while (result)
			{
				try
				{
					BaseData message = new BaseData();

					socket.BeginReceive( socketChannel,  0,  1, SocketFlags.None,
						new AsyncCallback(OnReceiveHeadData), new object[] { socket, message });
					result = false;
				}
				catch (Exception e) {
					log.Error(e.Message,e);
					result = false;
				}
			}
		}

		/// <summary>
		/// Starts the receive cycle on the socket given to the constructor by posting the first
		/// one-byte head read. Like resetSocket, it tries only once.
		/// </summary>
		public void startService()
		{
			bool result = true;
			while (result)
			{
				try
				{
					BaseData message = new BaseData();

					socket.BeginReceive(socketChannel, 0, 1, SocketFlags.None,
						new AsyncCallback(OnReceiveHeadData), new object[] { socket, message });
					result = false;
				}
				catch (Exception e)
				{
					log.Error(e.Message,e);
					result = false;
				}
			}
		}

        /// <summary>
        /// Needs the configuration value "aop/dispatcher", "interval" to parse as an integer, or
        /// construction fails. The heart-check subscription made here stays in place until shutdown
        /// removes it.
        /// </summary>
        public ServiceHandler(ConnManager connManager, Socket socket, string cuid) : base("ServiceHandler", AppRuntimeEnv.PUB_BUFFER_SIZE, AppRuntimeEnv.PUB_BUFFER_SIZE, AppRuntimeEnv.PUB_MAX_READ_BYTES,null)
        {
			this.cuid = cuid;
			cm = connManager;
			this.socket = socket;

			if (log.IsDebugEnabled) log.Debug("Initializing Service Handler for connection "
			+ (this.socket.LocalEndPoint as IPEndPoint).ToString());

			// initilaize the socketbuffer by different mode
			socketChannel = new byte[AppRuntimeEnv.PUB_BUFFER_SIZE];

			// get dispatcher send interval of this server
			dispatcher_sendinterval = Convert.ToInt32(AppRuntimeEnv.GetGlobalConfigValue("aop/dispatcher", "interval"));
			disconnectListeners = new ArrayList();

			cm.connHeartCheck += new EventHandler(connManager_connHeartCheck);

		}

        /// <summary>
        /// Runs on every ConnManager tick. The sender is an EAPTime whose ElapsedTime is the time
        /// since the previous tick.
        /// </summary>
        private void connManager_connHeartCheck(object sender, EventArgs e)
        {
			long time = ((EAPTime)sender).ElapsedTime;

			//dirty判断，应用服务器端数据交换超过1分钟，客户端存活
			if (dirty)
			{
				dirty = false;
				idleTime = 0;
			}
			else
			{
				//if not dirty and not in idle, update idle time
				if (!inIdle)
				{
					// inIdle is never set in the code here, so the idle time grows on every quiet
					// tick. Once it passes PUB_MAX_IDLE_TIME it is only reset to zero.
					idleTime += Convert.ToInt32(time);
				}

				//if idletime greate then max idle time, then we will close the related connection
				if (idleTime > AppRuntimeEnv.PUB_MAX_IDLE_TIME)//90s没和服务端数据交互，但客户端还存活
				{
					idleTime = 0;
				}
			}
			//after comparing idleTime job done, compare lastDispatcherTime to send client HEART request
			lastDispatcherTime = lastDispatcherTime + Convert.ToInt32(((EAPTime)sender).ElapsedTime);

			if (lastDispatcherTime > dispatcher_sendinterval)		//40s大于30s心跳检测间隔，服务端客户端心跳检测
			{
				BaseData message = new BaseData();
				message.Route = (int)RouteType.REQUEST;
				message.Signal = "HEART";

				this.sendMessage(message);

				lastDispatcherTime = 0;

			}
		}



        private  void OnReceiveHeadData(IAsyncResult ar)
        {
			// The AsyncState is always the object array { socket, BaseData } built by whoever
			// posted this read. A disconnected socket returns without posting another read, which
			// ends the cycle.
			lock (receiveLock)
			{

				object[] pars = (object[])ar.AsyncState;
				Socket clientSocket = (Socket)pars[0];
				BaseData info = (BaseData)pars[1];

				if (!CheckForConnected(clientSocket, "recieve end"))
				{
					return;
				}
				try
				{
					int received = clientSocket.EndReceive(ar);//本次收到的字节数

				// Zero bytes received means the peer closed the socket, so it is handled the same
				// way as a head byte of 0.
				byte readed = received > 0 ? socketChannel[0] : (byte)0;

				if (readed == 0)
				{
					// Before teardown, all clients are sent an unregister broadcast carrying this
					// connection's cuid.
					boardCast(new EventInfo(new string[] { "allclients" }, BroadcastType.UNREGISTEREVENT, new SmartData() { dataItems = { { "uid", cuid } } }), true);
					log.Info("Connection Off, Client "
							+ ((IPEndPoint)clientSocket.RemoteEndPoint).Address + ":" + ((IPEndPoint)clientSocket.RemoteEndPoint).Port);

					this.setNetDisConnected();
				}
				// Head byte 1 means a request body follows. The body read fills the whole buffer
				// from offset 0 and returns here, so no head read is re-posted until the body has
				// been handled.
				if (readed == 1)
				{//头标志1代表请求调度  
					if (CheckForConnected(clientSocket, "recieve information"))
					{
						this.startTime = DateTime.Now;
						//idle time,when it is large than 45 seconds, then we check the connection  
						idleTime = 0;
						clientSocket.BeginReceive(socketChannel, 0, AppRuntimeEnv.PUB_BUFFER_SIZE, SocketFlags.None,
							new AsyncCallback(OnReceiveBodyData), new object[] { clientSocket, info });
						return;
					}
				}
				else if (readed == 2)
				{
					idleTime = 0;
				}
				else
				{
					log.Info("Unknown Request. From Client IP[" + ((IPEndPoint)clientSocket.RemoteEndPoint).Address + "]");
				}

				// After teardown, for example after a 0 head byte, no further read is posted.
				if (this.disconnectFlag) return;

				BaseData message = new BaseData();
				clientSocket.BeginReceive(socketChannel, 0, 1, SocketFlags.None,
					new AsyncCallback(OnReceiveHeadData), new object[] { clientSocket, message });
				}catch(Exception ex)
				{
					log.Error(ex.Message, ex);
					this.setNetDisConnected();
				}
			}
		}

        /// <summary>
        /// The AsyncState may carry a third element, the number of bytes already in the buffer from
        /// earlier partial reads of the same body.
        /// </summary>
        private void OnReceiveBodyData(IAsyncResult ar)
        {
			if (this.disconnectFlag) return;
			lock (receiveLock)
			{
				object[] pars = (object[])ar.AsyncState;
				Socket clientSocket = (Socket)pars[0];
				BaseData info = (BaseData)pars[1];

				IPEndPoint remoteAddr = (IPEndPoint)clientSocket.RemoteEndPoint;
				if (clientSocket.Connected == false)
				{
					return;
				}
				try
				{
					int received = clientSocket.EndReceive(ar);
					int preceived = pars.Length > 2 ? (int)pars[2] : 0;
					// Example: with a message length of 100, a first read of 60 posts a read for
					// 40 more at offset 60 and passes 60 along. If the next read returns 40, the
					// total of 100 passes the length check and decoding starts. Totals of 0, or
					// 65535 and above, skip decoding.
					if (received > 0) received += preceived;
					while (received > 0 && received < 65535)
					{
						if (received < BaseData.NETWORK_MESSAGE_LEN)
						{
							preceived = received;
							clientSocket.BeginReceive(socketChannel, received, BaseData.NETWORK_MESSAGE_LEN - received, SocketFlags.None,
								new AsyncCallback(OnReceiveBodyData), new object[] { clientSocket, info, preceived });
							return;
						}

						//bytes have been wrote into receive buffer,we will deal with the byte stream now
						this.dirty = true;
						MemoryStream st = new MemoryStream(socketChannel);
						MemoryStream ms = new MemoryStream();

						Engine decoder = new Engine(st);
						Engine encoder = new Engine(ms);
						// The fields are read in a fixed order that must match the client's
						// encoding: code, key, route, signal, message, then the cache category and
						// cache class name.
						info.CODE = Engine.decodeString(decoder);
						info.KEY = Engine.decodeString(decoder);
						info.ROUTE = Engine.decodeInt(decoder);
						info.SIGNAL = Engine.decodeString(decoder);
						info.MESSAGE = Engine.decodeObject(decoder);
						//增
						info.RefreshCachedCata = Engine.decodeString(decoder);
						info.CacheClassName = Engine.decodeString(decoder);
						//增
						st.Close();
						ms.Close();
						// The client address and this connection's cuid are stamped onto the
						// request for use during dispatch.
						info.Ip = ((IPEndPoint)clientSocket.RemoteEndPoint).Address.ToString();
						info.Cuid = cuid;


						if (disconnectFlag == true) return;
						break;
					}

					// The next head read is posted before dispatch, so the client can send again
					// while this request is being handled.
					if (!this.disconnectFlag)
						clientSocket.BeginReceive(socketChannel, 0, 1, SocketFlags.None,
							new AsyncCallback(OnReceiveHeadData), new object[] { clientSocket, new BaseData() });
				}
				catch (Exception except)
				{
					if (disconnectFlag == true) return;
					log.Error(except.Message,except);

					// On any decode or receive error the connection is kicked and marked
					// disconnected, and a Connection "Close" event carries both the partial
					// request and this handler.
					kickDown(0);
					this.disconnectFlag = true;
					Event close = coreEventManager.createEvent("Connection");
					close.Info = info;
					close.Data = this;
					close.Signal = "Close";
					coreEventManager.dispatchEvent(close);
					return;
				}


				// NEW_TOP_REQUEST routes run on the thread pool, so receiveLock is released right
				// away. Any other route runs inline while the lock is held, so the next head
				// callback waits until it finishes.
				if (info.Route == (int)RouteType.NEW_TOP_REQUEST)
				{
					ThreadPool.QueueUserWorkItem(invokeAndSend, info);
					return;
				}
				invokeAndSend(info);
			}
		}
		/// <summary>
		/// Dispatches the decoded request through the inherited dispatchMessage and sends back its
		/// result. If dispatch throws, the request object itself is returned to the client with
		/// HasError and the exception message set.
		/// </summary>
		public void invokeAndSend(object state)
		{
			//return message to client

			BaseData info = new BaseData();
			try
			{
				info = (BaseData)state;
				UEventInfo ueventInfo = this.dispatchMessage(info.Code, info.Key, info.Route, info.Signal, info.Message, info.Uid);
				if (ueventInfo != null && ueventInfo.Result != null)
				{
					BaseData resultData = (BaseData)(ueventInfo.Result);
					if (resultData.HasError)
					{
						resultData.ErrorInfo = LocaleUtil.localString(resultData.ErrorCode,resultData.ErrorInfo,AppRuntimeEnv.GetLanguageVersion());
					}
				}

				this.sendMessage(ueventInfo);
			}
			catch (Exception e)
			{
				log.Error("Dispatcher Occured Exception,Info:" + "" + ",[" + e.Message + "]");
				info.HasError = true;
				info.ErrorInfo = e.Message;

				this.sendMessage(info);
			}
			info = null;
		}
		//发消息
        public override void sendMessage(Ufida.T.EAP.Aop.Util.UEventInfo info)
        {
			// Takes the send lock and returns without writing if the socket is no longer
			// connected.
			if (info == null) return;

				info.EndTime = DateTime.Now;
				ManualResetEvent resetEvent = new ManualResetEvent(false);
				try
				{
					lock (sendLock)
					{
						if (!CheckForConnected(socket, "The result has no clientObj"))
						{
							return; //remove 会导致内存异常
						}

						socket.BeginReceive(socketChannel, 0, 0, SocketFlags.None, null, null);

						EngineData ed = new EngineData();

						//put the result into engine data
						ed.putData("_route_", Convert.ToInt32(RouteType.RESPONSE));
						// The reply is a key-value map: response route, the result object, code,
						// signal, uid, and the request key under "_sid_".
						ed.putData("_result_", info);
						ed.putData("_code_", info.Code);
						ed.putData("_signal_", info.Signal);
						ed.putData("_uid_", info.Uid);
						ed.putData("_sid_", info.Key);

				//增
						if (AppRuntimeEnv.Cache_flag)
						{
							IInteCacheBroker broker = CacheLocator.CacheBrokerInstance;
							broker.isEmployCache = ((SessionInfo)(info.SessionInfo)).isEmployCache;
							if (info.CustData != null && info.CustData is ListDataTable)
							{
								ListDataTable custData = info.CustData as ListDataTable;
								if (custData.ExistsTable(DataStruct.TableKeys.__Presented_PreferenceValue))
								{
									DataTable dt = custData[DataStruct.TableKeys.__Presented_PreferenceValue];
									if (dt.Columns.ColumnMap.ContainsKey("cachecataoflist"))
									{
										ed.putData("_refreshCachedCata_", StringUtil.NotNull(dt.Rows[0]["cachecataoflist"]));
									}
									else
									{
										ed.putData("_refreshCachedCata_", broker.cachecataoflist);
									}
									if (dt.Columns.ColumnMap.ContainsKey("classname"))
									{
										ed.putData("_className_", StringUtil.NotNull(dt.Rows[0]["classname"]));
									}
									else
									{
										ed.putData("_className_", broker.ClassName);
									}
								}
								else
								{
									ed.putData("_refreshCachedCata_", broker.cachecataoflist);
									ed.putData("_className_", broker.ClassName);
								}

							}
							else
							{
								ed.putData("_refreshCachedCata_", broker.cachecataoflist);
								ed.putData("_className_", broker.ClassName);
							}
						}
						else
						{
							ed.putData("_refreshCachedCata_", "");
							ed.putData("_className_", "");
						}
						//增

						//write result into client's buffer
						if (info.HasDeviceInfo)
						{
							ed.putData("_deviceinfo_", info.DeviceInfo);
							ed.putData("_pf_", info.PF);
						}
						ed.StringCharset= CharsetConstant.EAP_DEFAULT_READ_CHARSET;;

						byte[] buf = ed.buffer;
						int count = buf.Length;
						int index = 0;
						// An oversized reply is only logged at fatal level. It is still sent in
						// full.
						if (outBuffer > 0 && count > outBuffer)
						{
							if (log.IsFatalEnabled) log.Fatal("OutBuffer(" + outBuffer + ") exceeds when sending data to client!"
								+ " Need " + count + " bytes to write, while there're only " + outBuffer + " bytes left in buffer");
						}

						int offset = 0, numsToWrite = 0;
						// Socket.Send may accept fewer bytes than requested, so the loop moves the
						// index forward by the amount sent until nothing is left.
						for (; count > 0; ) {
							numsToWrite = socket.Send(buf, index, count, SocketFlags.None);
							index += numsToWrite;
							offset += numsToWrite;
							count -= numsToWrite;
						}
						resetEvent.Set();

					}
				}
				catch (Exception e)
				{
					try
					{
						socket.EndReceive(null);
					}
					catch (Exception ex) { }
				}finally
				{
					resetEvent.Dispose();
				}

		}
        private  void onSendData(IAsyncResult ar)
        {
			//do nothing
		}

		#region event process
		/// <summary>
		/// Raises a "Server" event whose data holds the message and identify and whose signal is
		/// the broadcast type's Type. Only if IdentifyPool has client events for that identify is a
		/// UEventInfo built and routed through innerBoardCast.
		/// </summary>
		public void RealBroadcast(Object info, String message, String indentify, bool priority) {

			BroadcastType boardCastType = (BroadcastType)info;

			Event e = coreEventManager.createEvent("Server");

			DataMap messages = new DataMap();

			messages.put("message", message);
			messages.put("identify", indentify);

			e.Data = messages;
			e.Signal = boardCastType.Type;

			coreEventManager.dispatchEvent(e);


			System.Collections.IList clientEvents = IdentifyPool.getClientEvents(indentify);
			if (clientEvents != null) {

				UEventInfo eventInfo = new UEventInfo();

				if (indentify != null) {

					// "allclients" stays as it is. Any other identify gets the "client." prefix
					// that innerBoardCast later removes.
					if (indentify.Equals("allclients"))
						eventInfo.Identify = "allclients";
					else
						eventInfo.Identify = "client." + indentify;
				}

				eventInfo.SignalResult = e.Info;
				eventInfo.Signal = (String)e.Signal;
				SmartData data = new SmartData();
				data.add(DataMap.toDataMap((DataMap)e.Data));
				eventInfo.Result = data;

				// A new UEventInfo has no uid here, so the uid of this connection is used.
				if (eventInfo.Uid == null)
					eventInfo.Uid = cuid;

				this.innerBoardCast(eventInfo, priority);
			}
		}

		/// <summary>
		/// Unlike the first overload, no server event is raised. The target is "client." plus the
		/// session key, and the given value becomes the result as it is.
		/// </summary>
		public void RealBroadcast(Object info, String message, String indentify, Object sessionKey, Object value, bool priority)
		{
			UEventInfo eventInfo = null;

			eventInfo = new UEventInfo();

			if (indentify != null)
			{
				if (indentify.Equals("allclients"))
					eventInfo.Identify = "allclients";
				else 
						eventInfo.Identify = "client." + sessionKey.ToString();
			}

			eventInfo.Result = value;

			if (eventInfo.Uid == null)
				eventInfo.Uid = cuid;

			this.innerBoardCast(eventInfo, priority);
			eventInfo = null;
		}
        /// <summary>
        /// Empties the listener list. Each listener is cast, which fails on an entry of another
        /// type, but none is called.
        /// </summary>
        private  void notifyDisconnectionListener()
        {
			for (int i = 0; i < disconnectListeners.Count; i++)
			{
				ServiceHandlerShutDownListener l = (ServiceHandlerShutDownListener)disconnectListeners[i];
			}
			disconnectListeners.Clear();
		}
        public void AddDisconnectlistener(ServiceHandlerShutDownListener listener)
        {
			this.disconnectListeners.Add(listener);
		}
        #endregion;

		// inner methods
		/// <summary>
		/// Description: send remote information back to the request.
		/// if information contains no identify, send it on this connection;
		/// if the identify is allclients, broadcast it to all clients;
		/// if the identify names a client, send it to the connections mapped to that identify.
		/// </summary>
		/// <param name="info"></param>
        private  void innerBoardCast(UEventInfo info, bool priority)
        {
			string identify = info.Identify;

			if (identify == null)
			{
				this.sendMessage(info);
				return;
			}
			if (identify.Equals("allclients"))
			{
				ArrayList ids = IdentifyPool.getAllBoardCastIdentify();
				if (ids.Count > 0)boardCast(info, true);
			}
			// Substring(7) removes the seven-character "client." prefix. Each socket registered
			// under the remaining key is looked up in ConnectionPool, and its own handler sends
			// the message.
			if (identify.Contains("client"))
			{
				ArrayList clients = IdentifyPool.getClientSocket(identify.Substring(7));
				for (int i = 0; i < clients.Count; i++)
				{
					Socket sock = (Socket)clients[i];
					ConnectionRecord cr = ConnectionPool.getConnection(sock);
					cr.SH.sendMessage(info);
				}
			}

		}
		/// <summary>
		/// The first call marks the connection as disconnected and shuts it down. Later calls go to
		/// kickdown instead. Errors are logged and not rethrown.
		/// </summary>
		private void setNetDisConnected() {
			try {
				if (this.disconnectFlag == true) {
					kickdown();
					return;
				}

				this.disconnectFlag = true;
				if (log.IsInfoEnabled)
				{
					log.Info("Connection Close, Client " + this.IpStr);
				}

				this.shutdown();
			} catch (Exception e) {
				log.Error(e.Message, e);
			}
		}
		/// <summary>
		/// Undoes the constructor's work. Removing the heart-check handler works with a new
		/// delegate instance because delegates compare equal when their target and method match.
		/// </summary>
		public void shutdown() {
			this.notifyDisconnectionListener();
			this.cm.connHeartCheck -= new EventHandler(connManager_connHeartCheck);
			int currentConnection = -1;
			currentConnection = this.cm.DecConnection();

			IdentifyPool.removeIdentifyListeners(this);

			//对清除done表内容进行重试
			int trycount = 0;

			// While the count stays at or below zero, it retries every 200 ms. Example: with
			// MaxTryCount 3, it decrements three more times, breaks on the fourth pass after about
			// 800 ms, and then forces the count to 0.
			while (currentConnection <= 0)
			{
				try
				{
					Thread.Sleep(200);
					trycount = trycount + 1; if (trycount > RequestServletHandler.MaxTryCount) {
						if (log.IsInfoEnabled)
						{
							log.Info("Try to remove the stack element by max times " + RequestServletHandler.MaxTryCount + " but still failed, current connection=" + currentConnection);
						}
						break;
					}
					currentConnection = this.cm.DecConnection();
				}
				catch (Exception e) { }
			}
			if (trycount > RequestServletHandler.MaxTryCount) {
				try {
					currentConnection = this.cm.setCurrentConnection(0); 
				} catch (Exception e) {}
			}

			// The socket is removed from the pool before it is closed. Finally the queue of the
			// shared core event manager is cleared.
			ConnectionPool.removeConnection(this.socket);
			try {
				socket.Shutdown(SocketShutdown.Both);
				socket.Close();
			} catch (Exception e) { }
			coreEventManager.getQueue().Queue.Clear();
		}

		public void kickdown() {
			kickDown(3);
		}
		private delegate void broadcastDelegate(UEventInfo info);// 对广播方法的委托，用来异步执行功能
		private delegate void kickDownThreadDelegate(int times);
		/// <summary>
		/// The IP is recorded under cuid plus start time before the delegate starts, and
		/// BeginInvoke runs the rest of the sequence on another thread.
		/// </summary>
		private void kickDownThread(int times) {
			AppRuntimeEnv.GetMessageMapping().putMapping(cuid+startTime.ToString(), Globals.NVL(IpStr,""));
			kickDownThreadDelegate kdown = delegate(int spendtimes) {
				if (!kicked) {
					kicked = true;
				} else {
					return;
				}
				try {
					if (log.IsInfoEnabled)
					{
						log.Info("kickDownThread=" + Thread.CurrentThread.ManagedThreadId);
					}

					MessageHolder holder = MessageRedirector.getInstance().getMessageHolder();
					if (holder != null) {
						holder.onEvent(cuid,this.IpStr, "close", "");
					}
					// Waits for the delay that the inherited kickDown3timeArray gives for this
					// attempt number, then tears the connection down only if the socket is no
					// longer connected.
					if (kickDown3timeArray[spendtimes] > 0) Thread.Sleep(kickDown3timeArray[spendtimes]);
					try {
						if (socket != null && !socket.Connected) {
							try {
								log.Warn(AppRuntimeEnv.GetMessageMapping().getMapping(cuid));
							} catch (Exception ex) { }
							log.Warn("DisConnect. Client " + (this.socket.RemoteEndPoint as IPEndPoint).ToString() + " CUID=" + Events.AbstractEvent.getLogCuid(cuid));
							this.setNetDisConnected();
						}
					} catch (Exception e) {
						// Reading RemoteEndPoint can throw once the socket is closed. That case is
						// treated as a disconnect and logged with the stored IpStr.
						log.Warn("DisConnect. Client " + this.IpStr + " CUID=" + Events.AbstractEvent.getLogCuid(cuid));
						this.setNetDisConnected();
					}

					try {
						if (holder != null) {
							holder.onEvent(cuid,this.IpStr, "reallyclose", "");
						}
					} catch (Exception e) { }

					kicked = false;
				} catch (Exception e) {
					log.Info(e.Message, e);
				}
			};
			kdown.BeginInvoke(times,null,null);
		}

	}
}
