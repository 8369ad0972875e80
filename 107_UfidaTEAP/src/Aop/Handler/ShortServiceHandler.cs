/*
 * Serves one short request per connection. The client sends a head byte, then a fixed-length body,
 * and the server reads them with asynchronous socket reads under receiveLock. The decoded body
 * goes to RequestServletHandler.RequestHandle, but only when the client's address is on the
 * configured traffic list. Replies are encoded as an EngineData map and written under sendLock,
 * and a send failure closes the socket. Each ConnManager heart-check tick either clears the dirty
 * flag or sends a HEART message with the SHORT_CONNECTION route. Progress and failures are also
 * written to the shared short-connection trace.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;

using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Service.Sys;
using Ufida.T.EAP.Util;
using Ufida.T.EAP.Aop.Util;
using System.Threading;
using Ufida.T.EAP.Service.Handler;
using System.Transactions;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.Service;

namespace Ufida.T.EAP.Aop.Handler
{
	/**
	 * @file ShortServiceHandler.java
	 * 
	 * @description ServiceHandler is used to handle the all message from client to
	 *              server.
	 * 
	 * @state Modified
	 * 
	 * @createAt Feb 12, 2007
	 * @modifyAt Mar 06, 2007
	 * 
	 */

    public sealed class ShortServiceHandler : BaseServiceHandler
    {
        private ConnManager cm = null;
        /// <summary>
        /// An instance logger, assigned in the constructor before anything else there uses it.
        /// </summary>
        private ILog log;

        private Socket socket = null;

        private string clientProcessId = null;

        /// <summary>
        /// Marked volatile because receive callbacks, heart-check ticks and send failures update
        /// these from different threads.
        /// </summary>
        private volatile int idleTime = 0;
        private volatile bool inIdle = false;

        /// <summary>
        /// Only ever cleared in this class. It starts out false, so the body loop leaves after the
        /// first decoded message.
        /// </summary>
        private volatile bool isConnected = false;
        /// <summary>
        /// Example: with "network", "redirect" set to true the timeout is 100 seconds in ticks,
        /// otherwise 50 seconds. bool.Parse accepts only true or false in any letter case, so any
        /// other value throws while the handler is being built.
        /// </summary>
        private long TIMEOUT = (bool.Parse(AppRuntimeEnv.GetGlobalConfigValue("network", "redirect")) == true ? 50 * 2 : 50) * TimeSpan.TicksPerSecond;
        private Object receiveLock = new object();
        private Object sendLock = new Object();

        private int dispatcher_sendinterval;
        private long lastDispatcherTime;

        private bool dirty = false;
        public bool Dirty {
            get { return dirty; }
            set { dirty = value; }
        }
        #region Constructor
        public ShortServiceHandler(ConnManager connManager, Socket socket, string cuid) : base("ServiceHandler", AppRuntimeEnv.PUB_BUFFER_SIZE, AppRuntimeEnv.PUB_BUFFER_SIZE, AppRuntimeEnv.PUB_MAX_READ_BYTES, null)
        {
			log = LogFactory.GetLogger(typeof(ShortServiceHandler));
            cm = connManager;
            this.socket = socket;

            if (log.IsDebugEnabled) log.Debug("Initializing Service Handler for connection "
            + (this.socket.LocalEndPoint as IPEndPoint).ToString());

            // initilaize the socketbuffer by different mode
            socketChannel = new byte[AppRuntimeEnv.PUB_BUFFER_SIZE];

            cm.connHeartCheck += new EventHandler(connManager_connHeartCheck);

        }
        #endregion



        /// <summary>
        /// A tick that follows activity only clears the dirty flag. Every quiet tick sends a HEART
        /// message, with no interval counter as in ServiceHandler.
        /// </summary>
        private void connManager_connHeartCheck(object sender, EventArgs e)
        {
            long time = ((EAPTime)sender).ElapsedTime;

            if (dirty)
            {
                dirty = false;
                idleTime = 0;
            }
            else
            {
                UEventInfo ueventInfo = new UEventInfo();
                ueventInfo.Route = (int)RouteType.SHORT_CONNECTION;
                ueventInfo.Signal = "HEART";
                this.sendMessage(ueventInfo);
            }
        }
        #region ReceiveData.

        private  void OnReceiveHeadData(IAsyncResult ar)
        {
            try
            {
                lock (receiveLock)
                {
                    object[] pars = (object[])ar.AsyncState;
                    Socket clientSocket = (Socket)pars[0];

					if (clientSocket == null)
					{
						return;
					}
                    if (clientSocket.Connected == false)
                    {
						ExecuteRequestServlet.shortTrace.Info("[ShortServiceHandler] OnReceiveHeadData接收失败,clientSocket.Connected为false");
                        isConnected = false;
                        return;
                    }
                    int received = clientSocket.EndReceive(ar);
                    // In AOP test mode the head byte is not checked, and the body read starts
                    // straight away.
                    if (!AppRuntimeEnv.IS_AOP_TEST)
                    {
                        byte readed = socketChannel[0];

                        // Head byte 0xFF marks the client as gone. Byte 0x01 is a request. Any
                        // other byte is logged and ends the exchange without another read.
                        if (readed == 0xFF)
                        {
                            if (log.IsDebugEnabled) log.Debug("Connection Off, Client "
                                + ((IPEndPoint)clientSocket.RemoteEndPoint).Address + ":" + ((IPEndPoint)clientSocket.RemoteEndPoint).Port);

                            isConnected = false;
							ExecuteRequestServlet.shortTrace.Info("[ShortServiceHandler] OnReceiveHeadData接收失败,数据为ffffff");
							return;

                        }
                        if (readed == 0x01)
                        {
                            idleTime = 0;
                        }
                        else
                        {
							string strErrLog = "Unknown Request. From Client IP[" + ((IPEndPoint)clientSocket.RemoteEndPoint).Address + ":" + ((IPEndPoint)clientSocket.RemoteEndPoint).Port + "]";
							ExecuteRequestServlet.shortTrace.Info("[ShortServiceHandler] " + strErrLog);

							log.Info(strErrLog);
                            return;
                        }
                    }

                    BaseData message = new BaseData();

                    // The body read asks for exactly NETWORK_MESSAGE_LEN bytes at offset 0, and
                    // the handler that runs next tops it up if fewer arrive.
                    clientSocket.BeginReceive(socketChannel, 0, BaseData.NETWORK_MESSAGE_LEN, SocketFlags.None,
                        new AsyncCallback(OnReceiveBodyData), new object[] { clientSocket, message });
				}
            }
            catch (Exception e)
            {
				string strErr = "OnReceiveHeadData Occured Exception: " + e.Message;
				log.Error("OnReceiveHeadData Occured Exception:", e);
				ExecuteRequestServlet.shortTrace.Error(strErr);
                isConnected = false;
            }
        }
        private  void OnReceiveBodyData(IAsyncResult ar)
        {
            lock (receiveLock)
            {
                object[] pars = (object[])ar.AsyncState;
                Socket clientSocket = (Socket)pars[0];
                BaseData info = (BaseData)pars[1];
				if (clientSocket == null)
				{
					return;
				}
				if (clientSocket.Connected == false)
				{
					ExecuteRequestServlet.shortTrace.Info("[ShortServiceHandler] OnReceiveBodyData接收失败,clientSocket.Connected为false");

					isConnected = false;
					return;
				}
				try
				{
					int received = clientSocket.EndReceive(ar);

					// The third AsyncState element carries the byte count from earlier partial
					// reads. Example: with a length of 100, a read of 30 posts a read for 70 at
					// offset 30.
					int preceived = pars.Length > 2 ? (int)pars[2] : 0;
					if (received > 0) received += preceived;
					while (received > 0 && received < 65535)
					{

						if (received < BaseData.NETWORK_MESSAGE_LEN)
						{
							preceived = received;
							clientSocket.BeginReceive(socketChannel, received, BaseData.NETWORK_MESSAGE_LEN - received, SocketFlags.None,
								new AsyncCallback(OnReceiveBodyData), new object[] { clientSocket, info, received });
							return;
						}
						MemoryStream st = new MemoryStream(socketChannel);
						MemoryStream ms = new MemoryStream();

						Engine decoder = new Engine(st);
						Engine encoder = new Engine(ms);

						#region   the client information

						// The decoding order must match the client's encoding: code, key, route,
						// signal, message, cache category, cache class name.
						info.CODE = Engine.decodeString(decoder);
						info.KEY = Engine.decodeString(decoder);
						info.ROUTE = Engine.decodeInt(decoder);
						info.SIGNAL = Engine.decodeString(decoder);
						info.MESSAGE = Engine.decodeObject(decoder);
						//增
						info.RefreshCachedCata = Engine.decodeString(decoder);
						info.CacheClassName = Engine.decodeString(decoder);
						//增
						#endregion


						this.dirty = true;

						// remote call dispatch
						if (IsRemoteAddrValid((IPEndPoint)clientSocket.RemoteEndPoint))
						{
							RequestServletHandler.RequestHandle(info);
						}
						//
						if (!isConnected) return;
					}

				}
				catch (Exception except)
				{
					log.Info(except.Message);

					ExecuteRequestServlet.shortTrace.Error(Ufida.T.EAP.Service.ExceptionUtils.ExceptionMessag("dispatchRequest", except));
					// A decode or dispatch failure is logged to both logs and triggers the
					// inherited kick-down with attempt 0.
					kickDown(0);
                }



            }
        }
        #endregion

        #region Send to client.

		/// <summary>
		/// Always dispatches with EventCode.CONNECTION instead of the request's own code. A
		/// dispatch exception is reported back to the client on the request object, with HasError
		/// set.
		/// </summary>
		public  void invokeAndSend(object state)
		{
			//return message to client

			BaseData info = new BaseData();
			try
			{
				info = (BaseData)state;
				UEventInfo ueventInfo = this.dispatchMessage(Ufida.T.EAP.Aop.Util.EventCode.CONNECTION, info.Key, info.Route, info.Signal, info.Message, info.Uid);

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
				log.Error("Dispatcher Occured Exception,Info:"  + ",[" + e.Message + "]");
				info.HasError = true;
				info.ErrorInfo = e.Message;

				this.sendMessage(info);
			}
			info = null;
		}

		public override void sendMessage(Ufida.T.EAP.Aop.Util.UEventInfo info)
        {

            info.EndTime = DateTime.Now;
            ManualResetEvent resetEvent = new ManualResetEvent(false);
            try
            {
				byte[] buf = null;
				lock (sendLock)
				{
					// A SmartData message resets the Redis-backed cache before the reply is built.
					if (info.MESSAGE is SmartData)
					{
						InteCacheManager.resetRedisCache();
					}
					if (!CheckForConnected(socket, "The result has no clientObj"))
					{
						ExecuteRequestServlet.shortTrace.Info("[ShortServiceHandler]准备返回数据失败,!CheckForConnected");
						return;
					}
					 
					EngineData ed = new EngineData();

					//put the result into engine data
					ed.putData("_route_", Convert.ToInt32(RouteType.RESPONSE));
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

					ed.StringCharset= CharsetConstant.EAP_DEFAULT_READ_CHARSET;

					buf = ed.buffer;

					int count = buf.Length;
					int index = 0;


					if (outBuffer > 0 && count > outBuffer)
					{
						if (log.IsFatalEnabled)log.Fatal("OutBuffer(" + outBuffer + ") exceeds when sending data to client!"
							+ " Need " + count + " bytes to write, while there're only " + outBuffer + " bytes left in buffer");
					}

					int offset = 0, numsToWrite = 0;
					// Loops until Send has accepted every byte, because a single Send may write
					// only part of the buffer.
					for (; count > 0; ) {
						numsToWrite = socket.Send(buf, index, count, SocketFlags.None);
						index += numsToWrite;
						offset += numsToWrite;
						count -= numsToWrite;
					}

					resetEvent.Set();

				}

                //print the exit logo
				if (log.IsInfoEnabled)
				{
					// The logged duration is EndTime minus StartTime, in milliseconds, and both
					// byte figures are the length of the encoded buffer.
					log.Info("Exit " + info.Code + " [" + info.Signal + "](" + (info.EndTime - info.StartTime).TotalMilliseconds + "ms)" + ", Bytes Sent[" + buf.Length + "],NetTraffic[" + buf.Length + "]");
				}
				ExecuteRequestServlet.shortTrace.Info(string.Format("[ShortServiceHandler]返回数据成功,info:{0},bufLen:{1}",info.Signal,buf.Length));

			}
			catch (Exception e)
			{
				// The cause of a send failure is not examined. The socket is shut down and closed,
				// and the connection is marked as gone.
				log.Error(e.Message);
				//无法识别socket出错原因，断开连接
				try {
					socket.Shutdown(SocketShutdown.Both);
					socket.Close();
				} catch (Exception ex) { }
				isConnected = false;
			}finally
			{
				resetEvent.Dispose();
			}
		}
		private  void onSendData(IAsyncResult ar)
        {
            //do nothing
            if (log.IsDebugEnabled) log.Debug("AOP: Send the response message done");
        }

        #endregion

        /// <summary>
        /// Decrements the connection count, drops identify listeners and the heart-check
        /// subscription, then closes the socket and ignores any error from that.
        /// </summary>
        private void shutdown() {

            int currentConnection = -1;
            currentConnection = cm.DecConnection();

            IdentifyPool.removeIdentifyListeners(this);

            cm.connHeartCheck -= new EventHandler(connManager_connHeartCheck);

            try {
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            } catch (Exception e) { }
        }

        /// <summary>
        /// Always passes in test mode. Otherwise the "sys/trafficip" setting is split on ';', each
        /// part is trimmed, and the client address string must match one part exactly. An empty
        /// setting rejects everyone. Example: with "a; b", a client whose address text is "b"
        /// passes.
        /// </summary>
        private bool IsRemoteAddrValid(IPEndPoint remoteAddr) {
            if (AppRuntimeEnv.IS_TEST) return true;
            bool isValid = false;
            string ips = Settings.getSetting("sys/trafficip");
            if (!StringUtil.IsEmpty(ips)) {
                string[] ipArr = ips.Split(';');
                foreach (string ip in ipArr) {
					if (remoteAddr.Address.ToString().Equals(ip.Trim()))
					{
						isValid = true;
						break;
                    }
                }
            }
            return isValid;
        }

    }


}
