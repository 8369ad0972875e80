using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Text;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.AopException;
using Ufida.T.EAP.Aop.Http;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Service.Handler
{
    /// <summary>
    /// The rest of BaseServiceHandler: the buffers and socket of a client connection, and the
    /// running of the calls it receives. A call names the service (its interface or class), the
    /// method and the arguments; it runs in-process through ServiceFactory.
    /// </summary>
    public partial class BaseServiceHandler
    {
        /// <summary>
        /// Signals that data was queued for the handler.
        /// </summary>
        public class ObjectQueue
        {
            public event EventHandler DataAvailable;

            public void Enqueue(object data)
            {
                EventHandler handler = DataAvailable;
                if (handler != null)
                {
                    handler(data, EventArgs.Empty);
                }
            }
        }

        protected byte[] socketChannel;
        protected uint outBuffer;
        protected uint inBuffer;
        protected int maxReadBytes;
        protected string connStr;
        protected ObjectQueue objectQueue = new ObjectQueue();
        protected CoreEventManager coreEventManager = new CoreEventManager();

        /// <summary>
        /// The waits (ms) before a kicked connection is closed, by attempt.
        /// </summary>
        protected int[] kickDown3timeArray = new int[] { 0, 1000, 2000, 3000 };

        public BaseServiceHandler()
        {
            log = LogManager.GetLogger(GetType());
        }

        public BaseServiceHandler(string name, uint outBuffer, uint inBuffer, int maxReadBytes, object owner)
            : this()
        {
            this.connStr = name;
            this.outBuffer = outBuffer;
            this.inBuffer = inBuffer;
            this.maxReadBytes = maxReadBytes;
        }

        public Socket Socket { get; set; }

        protected virtual void DataAvailable(object sender, EventArgs e)
        {
        }

        protected bool CheckForConnected(Socket socket, string where)
        {
            if (socket != null && socket.Connected)
            {
                return true;
            }
            log.Debug("Not connected: " + where);
            return false;
        }

        /// <summary>
        /// Closes the connection after the wait of the given attempt.
        /// </summary>
        protected void kickDown(int times)
        {
            Socket socket = Socket;
            if (socket != null)
            {
                System.Threading.Thread.Sleep(kickDown3timeArray[Math.Min(times, kickDown3timeArray.Length - 1)]);
                socket.Close();
            }
        }

        /// <summary>
        /// Queues a broadcast to the clients as a server event.
        /// </summary>
        protected void boardCast(object info, bool priority)
        {
            Event e = coreEventManager.createEvent("Server");
            e.Data = info;
            coreEventManager.dispatchEvent(e);
        }

        public virtual void sendMessage(BaseData data)
        {
            UEventInfo info = new UEventInfo();
            info.Result = data;
            info.Code = data.Code;
            info.Key = data.Key;
            info.Signal = data.Signal;
            info.Uid = data.Uid;
            sendMessage(info);
        }

        /// <summary>
        /// Runs the call the event carries (its service in Code, its method in Signal, its
        /// arguments in MESSAGE) and puts the answer into the event's Result.
        /// </summary>
        protected void dispatchMessage(UEventInfo info)
        {
            info.Result = dispatchMessage(info.Code, info.Key, info.Route, info.Signal, info.MESSAGE, info.Uid).Result;
        }

        protected UEventInfo dispatchMessage(string code, string key, int route, string signal, object message, string uid)
        {
            UEventInfo info = new UEventInfo();
            info.Code = code;
            info.Key = key;
            info.Route = route;
            info.Signal = signal;
            info.Uid = uid;
            BaseData result = new BaseData();
            result.Code = code;
            result.Key = key;
            result.Signal = signal;
            result.Uid = uid;
            try
            {
                result.Message = Run(code, signal, message as object[] ?? new object[0], key);
            }
            catch (Exception e)
            {
                result.HasError = true;
                result.ErrorInfo = e.Message;
            }
            info.Result = result;
            return info;
        }

        /// <summary>
        /// A call received over HTTP: [class name length][class name (UTF-16)][method name
        /// length][method name][arguments (ObjectUtiversal)]. The answer's euft is the result, or
        /// the exception with its stack trace as text.
        /// </summary>
        public UEventInfo receiveMessage(string cuid, byte[] bs)
        {
            int classLength = BitConverter.ToInt32(bs, 0);
            string className = Encoding.Unicode.GetString(bs, 4, classLength);
            int methodLength = BitConverter.ToInt32(bs, 4 + classLength);
            string methodName = Encoding.Unicode.GetString(bs, 8 + classLength, methodLength);
            object[] args = (object[])ObjectUtiversal.deserialize(bs, 8 + classLength + methodLength) ?? new object[0];
            UEventInfo info = new UEventInfo();
            try
            {
                info.euft = Run(className, methodName, args, null);
            }
            catch (Exception e)
            {
                info.euft = e;
                info.stackTraceType = StackTraceType.AsString;
            }
            return info;
        }

        /// <summary>
        /// Runs a queued call and tells how it ended.
        /// </summary>
        protected UEventInfo getResultMessage(UEvent state, string cuid, out ResultMessage resultMessage)
        {
            UEventInfo info = new UEventInfo();
            resultMessage = new ResultMessage();
            try
            {
                info.euft = Run(state.ClassName, state.MethodName, state.Args ?? new object[0], cuid);
                resultMessage.state = 1;
            }
            catch (Exception e)
            {
                info.euft = e;
                resultMessage.state = 0;
                resultMessage.info = e.Message;
            }
            resultMessage.logid = Guid.NewGuid().ToString("N");
            return info;
        }

        /// <summary>
        /// The attached tables as [total length][each serialized].
        /// </summary>
        protected byte[] OutPutAdt(ArrayList adts)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(new byte[4], 0, 4);
                foreach (object adt in adts)
                {
                    byte[] bytes = ObjectUtiversal.serialize(adt);
                    stream.Write(bytes, 0, bytes.Length);
                }
                byte[] all = stream.ToArray();
                Array.Copy(BitConverter.GetBytes(all.Length), 0, all, 0, 4);
                return all;
            }
        }

        /// <summary>
        /// Calls the named method of the service through its ServiceFactory proxy: the method of
        /// that name and argument count on the service's type. A service named by its class is
        /// called by the method of the interface it implements, as the proxy of that interface
        /// takes it; a method no interface declares goes to the proxy's own Call, which runs it on
        /// the class.
        /// </summary>
        private static object Run(string serviceName, string methodName, object[] args, string sessionId)
        {
            Type type = Ufida.T.EAP.Aop.Annotation.InstanceFactory.FindType(serviceName);
            if (type == null)
            {
                throw new TypeLoadException("Unknown service " + serviceName);
            }
            MethodInfo method = type.GetInterfaces().SelectMany(i => i.GetMethods()).Concat(type.GetMethods())
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null)
            {
                throw new MissingMethodException(serviceName, methodName);
            }
            string name = type.IsInterface || !method.DeclaringType.IsInterface ? type.FullName : method.DeclaringType.FullName;
            object service = sessionId == null ? ServiceFactory.getService(name) : ServiceFactory.getService(name, (object)sessionId);
            if (!method.DeclaringType.IsInterface)
            {
                return ((ServiceFactory.DynamicCallLocalProxyImpl)RemotingServices.GetRealProxy(service)).Call(method, args);
            }
            try
            {
                return method.Invoke(service, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
