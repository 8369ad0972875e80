/*
 * Records service calls made through ServiceFactory so they can be listed, paged or serialized to
 * JSON. Record subscribes a before-invoke and an after-invoke handler. The first stamps the start
 * ticks into the logical call context when the caller's "c_u_i_d" matches ServiceFactory.Cuid, and
 * the second turns each stamped call into a ServiceCallMessageDTO with timing, signature and JSON
 * arguments and appends it to an in-memory list. Stop unsubscribes both, Clear empties the list,
 * and DeserializeLogsJson replaces the list with logs read back from JSON.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Text;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;


namespace Ufida.T.EAP.UIP.Tools
{
    /// <summary>
    /// One recorded service call: the declaring type, method, parameter types as assembly-qualified
    /// names, and arguments and result as JSON strings, with start time and duration.
    /// </summary>
    public class ServiceCallMessageDTO : Domains.DTO
    {
        #region Fields

        private string assmlyName;
        private string methodName;
        private string[] methodSignature;
        private string[] args;
        private string returnValue;
        private string runReturnVaue;
        private bool runPassed;
        private DateTime beginTime;
        private double totalSeconds;
        #endregion

        #region Properties

        public string AssmlyName
        {
            get { return assmlyName; }
            set { assmlyName = value; }
        }

        public string MethodName
        {
            get { return methodName; }
            set { methodName = value; }
        }

        public string[] MethodSignature
        {
            get { return methodSignature; }
            set { methodSignature = value; }
        }

        public string[] ArgsJSON
        {
            get { return args; }
            set { args = value; }
        }

        public string ReturnValueJSON
        {
            get { return returnValue; }
            set { returnValue = value; }
        }

        public string RunReturnVaueJSON
        {
            get { return runReturnVaue; }
            set { runReturnVaue = value; }
        }

        public bool RunPassed
        {
            get { return runPassed; }
            set { runPassed = value; }
        }

        public DateTime BeginTime
        {
            get { return beginTime; }
            set { beginTime = value; }
        }
        

        public double TotalSeconds
        {
            get { return totalSeconds; }
            set { totalSeconds = value; }
        }

        #endregion
    }

    public class ServiceInvokeHandler
    {
        #region Singleton

        static bool singleUser = true;
        static ServiceInvokeHandler _currentHandler = null;
        static Dictionary<string, ServiceInvokeHandler> handlers = new Dictionary<string, ServiceInvokeHandler>();

        /// <summary>
        /// When singleUser is true, one lazily created handler is shared by every caller. Otherwise
        /// a handler is kept per ServiceFactory.Cuid in the static dictionary and created on first
        /// request.
        /// </summary>
        public static ServiceInvokeHandler Current
        {
            get
            {
                if (singleUser)
                {
                    if (_currentHandler == null)
                    {
                        _currentHandler = new ServiceInvokeHandler();
                    }
                    return _currentHandler;
                }
                else
                {


                    string cuid = ServiceFactory.Cuid;
                    if (!handlers.ContainsKey(cuid))
                    {
                        handlers[cuid] = new ServiceInvokeHandler();
                    }
                    return handlers[cuid];
                }

            }
        }
        #endregion


        /// <summary>
        /// Recorded calls in the order their after-invoke handler ran.
        /// </summary>
        private List<ServiceCallMessageDTO> CallMessages = new List<ServiceCallMessageDTO>();


        private void AfterInvokeHandler(IMethodCallMessage message, object returnValue)
        {
            // Only calls stamped by BeforeInvokeHandler carry "__record", so unstamped calls are
            // ignored here.
            var data = message.LogicalCallContext.GetData("__record");

            if (data != null)
            {
                // The stored value is DateTime.Now.Ticks, so it is rebuilt into the local start
                // time; e.g. a start 1.5 seconds before this line gives a TotalSeconds of 1.5.
                DateTime beginTime = new DateTime(Convert.ToInt64(message.LogicalCallContext.GetData("__record")?.ToString() ?? ""));
                ServiceCallMessageDTO log = new ServiceCallMessageDTO();
                log.Name = message.MethodName;
                // Code holds the finish time as a long date and long time string.
                log.Code = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() ;

                log.AssmlyName = message.MethodBase.DeclaringType.AssemblyQualifiedName;
                log.MethodName = message.MethodName;
                // Parameter types are kept as assembly-qualified names so the signature can be
                // written out as plain strings.
                Type[] args = message.MethodSignature as Type[];
                string[] argsName = new string[args.Length];
                for (int i = 0; i < args.Length; i++)
                {
                    argsName[i] = args[i].AssemblyQualifiedName;
                }
                log.MethodSignature = argsName;

                try
                {
                    log.BeginTime = beginTime;
                    log.TotalSeconds = DateTime.Now.Subtract(beginTime).TotalSeconds;
                    log.ArgsJSON = new string[message.Args.Length];
                    for (int i = 0; i < message.Args.Length; i++)
                    {
                        log.ArgsJSON[i] = AjaxPro.JavaScriptSerializer.Serialize(message.Args[i]);
                    }
                    log.ReturnValueJSON = AjaxPro.JavaScriptSerializer.Serialize(returnValue);
                }
                catch (Exception exSeri)
                {
                    // If an argument or the result cannot be serialized, the error text takes the
                    // place of the return value, and the entry is still recorded.
                    log.ReturnValueJSON = exSeri.Message;
                }
                CallMessages.Add(log);
            }
        }

        private void BeforeInvokeHandler(IMethodCallMessage message)
        {
            string cuid = (CallContext.GetData("c_u_i_d")?.ToString()??"");
            // Only calls made under the same c_u_i_d as ServiceFactory.Cuid are stamped for
            // recording.
            if (ServiceFactory.Cuid.Equals(cuid))
            {
                message.LogicalCallContext.SetData("__record", DateTime.Now.Ticks);
            }
        }
        #region Public

        public void DeserializeLogsJson(string strLogs)
        {
            // Replaces the recorded list wholesale with the deserialized entries.
            CallMessages = AjaxPro.JavaScriptDeserializer.DeserializeFromJson<List<ServiceCallMessageDTO>>(strLogs);

        }
        public string SerializeLogs()
        {
            StringBuilder json = new StringBuilder();
            List<ServiceCallMessageDTO> value = this.CallMessages;
            // A null list, for example after DeserializeLogsJson produced none, cannot be written
            // out.
            if (value == null)
                throw new NotSupportedException();

            // Builds the JSON array by hand, putting a comma before every element except the
            // first.
            bool isFirst = true;
            json.Append("[");
            foreach (object obj in value)
            {
                if (isFirst)
                {
                    isFirst = false;
                }
                else
                {
                    json.Append(",");
                }
                json.Append(AjaxPro.JavaScriptSerializer.SerializeCustomObject(obj));
            }
            json.Append("]");
            return json.ToString();
        }

        bool isRecording = false;
        public void Record()
        {
            // The guard prevents subscribing the handlers twice, which would record each call
            // twice.
            if (isRecording)
                return;
            isRecording = true;
            ServiceFactory.BeforeInvoke += BeforeInvokeHandler;
            ServiceFactory.AfterInvoke += AfterInvokeHandler;
        }

        public void Stop()
        {
            // Entries recorded so far stay in the list until Clear is called.
            isRecording = false;
            ServiceFactory.BeforeInvoke -= BeforeInvokeHandler;
            ServiceFactory.AfterInvoke -= AfterInvokeHandler;
        }

        public void Clear()
        {
            CallMessages.Clear();
        }

        public ServiceCallMessageDTO[] GetRecordAll()
        {
            // Returns a copy, so callers cannot change the recorded list through it.
            ServiceCallMessageDTO[] logs = new ServiceCallMessageDTO[CallMessages.Count];
            CallMessages.CopyTo(logs);
            return logs;
        }


        public int GetRecordCount()
        {
            return CallMessages.Count;
        }

        /// <summary>
        /// 第index项开始
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public ServiceCallMessageDTO[] GetRecordMessages(int index, int count)
        {
            // Returns null when index is at or past the end. Otherwise count is cut to what
            // remains; e.g. with 10 entries, index 8 and count 5 give count 2 and return entries 8
            // and 9.
            if (CallMessages.Count <= index)
                return null;
            if (CallMessages.Count < index + count)
                count = CallMessages.Count - index;
            ServiceCallMessageDTO[] logs = new ServiceCallMessageDTO[count];
            CallMessages.CopyTo(index, logs, 0, count);
            return logs;
        }
        #endregion Public
    }
}
