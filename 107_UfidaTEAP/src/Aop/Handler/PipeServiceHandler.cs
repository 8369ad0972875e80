/*
 * Serves requests that arrive over a named pipe, using the dispatch machinery inherited from
 * BaseServiceHandler. Start sets the listening flag and runs run on a background thread. On each
 * pass, run opens a new server pipe connection and reads request objects until the read returns
 * null or listening is cleared. Each request is queued to the pipe manager's pool, which must be
 * assigned through PipeManager before Start, and the pooled work dispatches the request, localizes
 * any error text and writes the reply on the connection it was read from. Dispose clears listening
 * and closes the current connection, which ends the loop.
 */
using System;
using Ufida.T.EAP.Logging;
using System.Threading;
using Ufida.T.EAP.Util;
using Ufida.T.EAP.Service.Handler;
using Ufida.T.EAP.Aop.Ipc;
using Ufida.T.EAP.Aop.Util;


namespace Ufida.T.EAP.Aop.Handler
{
	//use net pipe to communicate with client
	public sealed class PipeServiceHandler : BaseServiceHandler, IDisposable {
	
		private static readonly ILog log = LogFactory.GetLogger(typeof(PipeServiceHandler));

		internal Thread pipeThread = null;
		/// <summary>
		/// The current server end of the pipe. Connect replaces it on every pass of run, so pooled
		/// work keeps its own reference instead of reading this field later.
		/// </summary>
		internal ServerPipeConnection pipeConnection = null;
		/// <summary>
		/// Set by Start and cleared by Dispose; run checks it before reading, right after each
		/// Connect and before every read.
		/// </summary>
		internal bool listening = false;
		internal DateTime lastAccessTime;
		private bool disposed = false;
		private int idleTime = 0;
		private bool inIdle = false;

		private PipeManager pipeManager;
		public PipeManager PipeManager {
			set {
				this.pipeManager = value;
			}
		}

		/// <summary>
		/// Replies on whichever connection is current when called, which need not be the one the
		/// request came in on.
		/// </summary>
		public void invokeAndSend(object obj) {
			invokeAndSend(obj, pipeConnection);
		}

		private void invokeAndSend(object obj, ServerPipeConnection conn) {
			//dispatch the event for executing in a threadpool
			UEventInfo info = (UEventInfo)obj;
			//dispatch the request
			dispatchMessage(info);
			// Error text in a BaseData result is replaced by the message localized for the runtime
			// language, using the error code as the lookup key, before the reply goes out.
			if (info != null && info.Result != null) {
				BaseData resultData = (BaseData)(info.Result);
				if (resultData.HasError) {
					resultData.ErrorInfo = LocaleUtil.localString(resultData.ErrorCode, resultData.ErrorInfo, Ufida.T.EAP.Core.AppRuntimeEnv.GetLanguageVersion());
				}
			}
			//send the result back
			sendMessage(info, conn);
		}

		public override void sendMessage(UEventInfo info) {
			sendMessage(info, pipeConnection);
		}

		/// <summary>
		/// A null connection or a null info makes this a no-op. Write and drain failures are only
		/// logged, so the caller never learns that a reply was lost.
		/// </summary>
		private void sendMessage(UEventInfo info, ServerPipeConnection conn) {
			if (conn == null) return;
			if (info == null) return;
			try {
				conn.Write(info);
				conn.WaitForPipeDrain();
			} catch (Exception e) {
				log.Error(e.Message,e);
			}
		}
		public void run() {
			// Subscribes the handler to the inherited object queue once per thread start, before
			// any connection is opened.
			objectQueue.DataAvailable += new EventHandler(DataAvailable);
			while (listening) {
				Connect();
				if (listening == false) {
					break;
				}
				try {
					UEventInfo info;
					// A null object from the pipe ends the inner loop, and finally closes that
					// connection so the outer loop can open a fresh one.
					while (listening && (info = (UEventInfo)pipeConnection.ReadObject() )!= null) {
						// Reading stops for this connection when the inherited Socket is present
						// and connected.
						if (Socket !=null && Socket.Connected) {
							break;
						}
						info.StartTime = DateTime.Now;
						// Copied into a local so the delegate captures this connection and not the
						// field, which the next Connect overwrites.
						ServerPipeConnection conn = pipeConnection;
				
						pipeManager.Pool.Queue(new ThreadPoolExecute(delegate(object o) { invokeAndSend(o, conn); }),info);
						lastAccessTime = DateTime.Now;
					}

				} catch (Exception e) {
					log.Error("Run.",e);
				} finally {
					pipeConnection.Close();
				}
			}
		}
		internal void Connect() {
			pipeConnection = new ServerPipeConnection(connStr, outBuffer, inBuffer, false);
		} //end connect
		
		internal void Close() {
			// Errors from closing the pipe are discarded so that Dispose can go on to mark the
			// object disposed.
			if (log.IsDebugEnabled) log.Debug("Close on name=" + connStr);
			try {
				if (log.IsDebugEnabled) log.Debug("Trying to close the PIPE connection ...");
				pipeConnection.Close(); // throws Exceptions that we must ignore
			} catch { }
			if (log.IsInfoEnabled) log.Info("Close socket object and its pipe connection");
		} //end close

		internal void Start() {
			// The flag has to be set before the thread starts, because run exits at once while
			// listening is false.
			listening = true;
			lastAccessTime = DateTime.Now;
			pipeThread = new Thread(run);
			pipeThread.IsBackground = true;
			pipeThread.Start();
		}

		internal PipeServiceHandler(string name, uint outBuffer, uint inBuffer, int maxReadBytes, bool secure)
			: base(name, outBuffer, inBuffer, maxReadBytes, null) {
		}

		#region IDisposable Members

		private void CheckIfDisposed() {
			if (disposed) {
				if (log.IsDebugEnabled) log.Debug("Cannot use this PIPE connection if already close and disposed.");
				throw new ObjectDisposedException("PIPE already disposed.");
			}
		}
		public void Dispose() {
			if (log.IsDebugEnabled) log.Debug("Dispose() Pipe");
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing) {
			if (log.IsDebugEnabled) log.Debug("Dispose(" + disposing + ")");
			if (!this.disposed) {
				if (disposing) {
					// Clearing listening first makes run leave its loops once the closed
					// connection stops the pending read.
					listening = false;
					try {
						Close();
					} catch (Exception e) {
						log.Error("Dispose.",e);
					}
				}
			}
			disposed = true;
		}//end dispose
		#endregion IDisposable Members
	}
}
