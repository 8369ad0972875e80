using System;
using System.Collections;
using System.Threading;
using Ufida.T.EAP.Aop.Session;

namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// The listener of one service call: whether it runs synchronously or calls back, the key of
    /// the fixed asynchronous service it goes to, and the call context of the current thread
    /// (cuid, thread id, session).
    /// </summary>
    public class AyncListener
    {
        [ThreadStatic]
        private static string threadCuid;
        [ThreadStatic]
        private static int? threadTid;
        [ThreadStatic]
        private static UserSession threadSession;
        [ThreadStatic]
        private static string threadSessionID;

        /// <summary>
        /// Fixed asynchronous services by key.
        /// </summary>
        private static Hashtable services = Hashtable.Synchronized(new Hashtable());

        private object callBackListener;
        private string proxyTarget;
        private bool ayncCall;
        private bool useBinaryDataStream;
        private string ayncServiceKey = InnerConstant.SERVICE_ASYNC_IDKEY;

        public AyncListener(object callBackListener)
        {
            this.callBackListener = callBackListener;
        }

        public AyncListener(string proxyTarget)
        {
            this.proxyTarget = proxyTarget;
            this.callBackListener = DefaultListener.INSTANCE();
        }

        /// <summary>
        /// The call context id of the current thread.
        /// </summary>
        public static string currentCuid
        {
            get { return threadCuid; }
            set { threadCuid = value; }
        }

        /// <summary>
        /// The thread id the current call runs for; the managed thread id unless set.
        /// </summary>
        public static int currentTid
        {
            get { return threadTid ?? Thread.CurrentThread.ManagedThreadId; }
            set { threadTid = value; }
        }

        public static UserSession currentSession
        {
            get { return threadSession; }
            set { threadSession = value; }
        }

        public static string currentSessionID
        {
            get { return threadSessionID; }
            set { threadSessionID = value; }
        }

        public static void putService(string key, ServiceEntity entity)
        {
            services[key] = entity;
        }

        /// <summary>
        /// The fixed asynchronous service registered under the key, or null.
        /// </summary>
        public static ServiceEntity getService(string key)
        {
            return key == null ? null : (ServiceEntity)services[key];
        }

        public string AyncServiceKey
        {
            get { return ayncServiceKey; }
            set { ayncServiceKey = value; }
        }

        /// <summary>
        /// The fixed service that takes the call when one is registered for the key.
        /// </summary>
        public ServiceEntity IServiceHandler { get; set; }

        public void setAyncCall(bool ayncCall)
        {
            this.ayncCall = ayncCall;
        }

        /// <summary>
        /// True when the result is handed to the callback listener instead of being returned.
        /// </summary>
        public bool isCallBack()
        {
            return ayncCall;
        }

        public bool isSync()
        {
            return !ayncCall;
        }

        public object getCallBackListener()
        {
            return callBackListener;
        }

        public void setUseBinaryDataStream(bool useBinaryDataStream)
        {
            this.useBinaryDataStream = useBinaryDataStream;
        }

        public string ProxyTarget
        {
            get { return proxyTarget; }
        }
    }
}
