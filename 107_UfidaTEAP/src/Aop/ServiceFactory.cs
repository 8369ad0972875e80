/*
 * Builds remoting transparent proxies that route calls on service interfaces through
 * DynamicCallLocalProxyImpl, and keeps a process-wide list of broadcast listeners. Each getService
 * or getAyncService overload prepares an AyncListener in sync or callback mode and, in some
 * overloads, loads the session through SessionManager. It then hands the class name, assembly
 * name, interface type and session id to a proxy builder, and the caller casts the resulting
 * transparent proxy to the interface. Invoke on that proxy runs the interceptorMessage handler by
 * reflection, then either returns the static clientServiceWorker's result or starts ayncCallback
 * for callback calls. Broadcast helpers fan one BroadcastInfo out to every registered listener
 * while holding BROADCAST_LOCK.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Threading.Tasks;
using Ufida.T.EAP.Aop.Client;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop
{

    public sealed partial class ServiceFactory
    {

        private static readonly ILog Log = LogFactory.GetLog(typeof(ServiceFactory));

        /// <summary>
        /// The synchronized wrapper does not protect enumeration, so every add, remove and foreach
        /// on this list also takes BROADCAST_LOCK. An ArrayList enumerator throws
        /// InvalidOperationException if the list changes while it is being walked.
        /// </summary>
        private static IList broadcastListeners = ListUtil.Synchronized(new ArrayList());

        private static object BROADCAST_LOCK = new object();

        /// <summary>
        /// Built during static initialization, so the worker's ipv4Pool is whatever _CPOOL holds
        /// when this initializer runs. Invoke reads this one shared instance's result for every
        /// non-callback return.
        /// </summary>
        private static ClientServiceWorker clientServiceWorker = getLongWorker();

        private static HttpCallServiceWorker httpCallBroadcastCaller = getHttpCallWorker();

        //打开默认属性解析，支持父类service
        private static BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly |
        BindingFlags.Instance | BindingFlags.Static | BindingFlags.CreateInstance | BindingFlags.GetField |
        BindingFlags.SetField | BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.InvokeMethod |
        BindingFlags.IgnoreReturn;

        /// <summary>
        /// Looked up once by name. MethodInfo.Invoke binds arguments by position, so the
        /// interceptArgs array in Invoke must keep the same order as this method's parameters.
        /// GetMethod returns null if no non-public instance method of that name exists, and the
        /// later Invoke would then throw NullReferenceException.
        /// </summary>
        private static MethodInfo methodHandler = typeof(DynamicCallLocalProxyImpl).
                                                           GetMethod("interceptorMessage",
                                                                     BindingFlags.NonPublic | BindingFlags.Instance);

        private static MethodInfo setUseBinaryDataStreamMethod = typeof(AyncListener).GetMethod("setUseBinaryDataStream");

        /// <summary>
        /// Process-wide default handler. SessionManager.CanUseSession probes the database only when
        /// this is an AbstractErrorHandler, and on a failed ping it writes its message into it.
        /// </summary>
        public static IErrorHandler ExceptionHandler = new CodeExceptionHandler();

        public delegate void BeforeInvokeHandler(IMethodCallMessage message);

        public delegate void AfterInvokeHandler(IMethodCallMessage message, object returnValue);

        private static bool initConnPool = false;

        /// <summary>
        /// The field and the TConnPool property expose the same reference. It stays null until
        /// InitTClientPool runs, and SessionManager.CanUseSession reports that case as an
        /// uninitialized pool.
        /// </summary>
        public static TConnPool tConnPool = null;

        public static TConnPool TConnPool
        {
            get { return tConnPool; }
        }

        /// <summary>
        /// Used only to reach the instance methods InitLogConfig and InitWorker from static code.
        /// </summary>
        private static ServiceFactory INSTANCE = new ServiceFactory();

        private static ICallService icallservice;

        private ServiceFactory()
        {
        }

        public static string Cuid
        {
            // Resolved through SessionManager.getSession() on every read. If that returns null,
            // reading Cuid throws NullReferenceException.
            get { return SessionManager.getSession().Cuid; }
        }

        private void InitLogConfig()
        {
            AopLog.Cat();
        }

        private void InitWorker()
        {
        }

        public static void InitTClientPool(string hostAndPort, int initConns)
        {
            // Only the first call creates and connects the pool; later calls leave tConnPool
            // unchanged whatever their arguments. The flag is set only after connectPool returns,
            // so if connectPool throws, the next call tries again with a new pool.
            if (!initConnPool)
            {
                tConnPool = new TConnPool(hostAndPort, initConns);
                tConnPool.connectPool();
                initConnPool = true;
            }
        }

        private static HttpCallServiceWorker getHttpCallWorker()
        {
            return new HttpCallServiceWorker();
        }

        private static ClientServiceWorker getLongWorker()
        {
            ClientServiceWorker worker = new ClientServiceWorker();
            worker.ipv4Pool = _CPOOL;
            return worker;
        }

        public static object getService(System.Type t)
        {
            // Each call gets a fresh listener wrapping the shared DefaultListener, and
            // setAyncCall(false) marks calls made through this proxy as synchronous.
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            // Type.ToString() serves as the class name, and for generic types it differs from
            // FullName. For List<int> it gives System.Collections.Generic.List`1[System.Int32],
            // while FullName would embed the assembly-qualified argument.
            return getServerObject(true, alis, null, t, t.ToString(), Cuid);
        }

        public static object getService(CallParas callParas)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            // All routing data comes from callParas, including its session id, but unlike the
            // overloads that take sessionid, no session is loaded here.
            return getServerObject(true, alis, callParas.AssmblyName, callParas.RealInterfaceType, callParas.ClassName,
                                   callParas.Sessionid);
        }

        public static object getService(IErrorHandler ExceptionHandler)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            // The parameter shadows the static ExceptionHandler field, so the caller's handler,
            // not the process default, reaches the proxy. The call goes to the five-argument
            // overload with null interface type, class name and assembly, which takes the
            // getLocalObject route.
            return getService(null, null, null, Cuid, ExceptionHandler);
        }

        /// <summary>
        /// 通过同步方式获取远程服务
        /// </summary>
        /// <returns>Object服务对象</returns>
        public static object getService()
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            return getServerObject(true, alis, null, null, null, Cuid);
        }

        public static object getService(string className)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            return getServerObject(true, alis, null, null, className, Cuid);
        }

        public static I getService<I>() where I : class
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            return (I)getServerObject(true, alis, null, null, typeof(I).FullName, Cuid);
        }

        public static object getService(string className, object sessionid)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            // The session is loaded before the proxy exists, and sessionid must not be null
            // because ToString is called on it. With EnableMutex on, a disk-stored copy is moved
            // into SessionManager's table at this point.
            SessionManager.LoadSession(sessionid.ToString(), null);
            return getServerObject(true, alis, null, null, className, sessionid.ToString());
        }

        public static object getService(string className, string assmblyName)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            return getServerObject(true, alis, assmblyName, null, className, Cuid);
        }

        public static object getService(string className, string assmblyName, object sessionid)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            SessionManager.LoadSession(sessionid.ToString(), null);
            return getServerObject(true, alis, assmblyName, null, className, sessionid.ToString());
        }

        public static object getService(Type realInterfaceType, string className, string assmblyName, object sessionid, IErrorHandler ExceptionHandler)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            SessionManager.LoadSession(sessionid.ToString(), null);
            // Unlike the getServerObject path, this route sets the proxy's ExceptionHandler from
            // the argument.
            return getLocalObject(true, alis, assmblyName, realInterfaceType, className, sessionid.ToString(), ExceptionHandler);
        }

        public static object getService(Type realInterfaceType, string className, string assmblyName, object sessionid, IErrorHandler ExceptionHandler, Dictionary<string, object> customCallContexts)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            SessionManager.LoadSession(sessionid.ToString(), null);
            // Same as the overload above plus CustomCallContexts, which is set on the proxy before
            // its transparent proxy is taken.
            return getLocalRealProxy(true, alis, assmblyName, realInterfaceType, className, sessionid.ToString(), ExceptionHandler, customCallContexts).GetTransparentProxy();
        }

        internal static RealProxy getRealProxy(Type realInterfaceType, string className, string assmblyName, object sessionid, IErrorHandler ExceptionHandler)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            SessionManager.LoadSession(sessionid.ToString(), null);
            // Returns the RealProxy itself rather than its transparent proxy.
            return getLocalRealProxy(true, alis, assmblyName, realInterfaceType, className, sessionid.ToString(), ExceptionHandler);
        }

        internal static RealProxy getRealProxy(Type realInterfaceType, string className, string assmblyName, object sessionid, IErrorHandler ExceptionHandler, Dictionary<string, object> customCallContexts)
        {
            AyncListener alis = new AyncListener(DefaultListener.INSTANCE());
            alis.setAyncCall(false);
            INSTANCE.InitLogConfig();
            SessionManager.LoadSession(sessionid.ToString(), null);
            return getLocalRealProxy(true, alis, assmblyName, realInterfaceType, className, sessionid.ToString(), ExceptionHandler, customCallContexts);
        }

        /// <summary>
        /// 通过异步，callback方式获取远程服务
        /// </summary>
        /// <param name="ayncListener">回调监听器</param>
        /// <returns>Object服务对象</returns>
        public static object getAyncService(AyncListener ayncListener)
        {
            // The caller's own listener is switched to async mode and passed through with
            // sync=false, without being copied.
            ayncListener.setAyncCall(true);
            INSTANCE.InitLogConfig();
            return getServerObject(false, ayncListener, null, null, null, Cuid);
        }

        public static object getAyncService(string className, AyncListener ayncListener)
        {
            ayncListener.setAyncCall(true);
            INSTANCE.InitLogConfig();
            return getServerObject(false, ayncListener, null, null, className, Cuid);
        }

        public static object getAyncService(string className, object sessionid, AyncListener ayncListener)
        {
            ayncListener.setAyncCall(true);
            INSTANCE.InitLogConfig();
            SessionManager.LoadSession(sessionid.ToString(), null);
            return getServerObject(false, ayncListener, null, null, className, sessionid.ToString());
        }

        public static object getAyncService(string className, string assmblyName, object sessionid, AyncListener ayncListener)
        {
            ayncListener.setAyncCall(true);
            INSTANCE.InitLogConfig();
            SessionManager.LoadSession(sessionid.ToString(), null);
            return getServerObject(false, ayncListener, assmblyName, null, className, sessionid.ToString());
        }

        public static object getAyncService(Type realInterfaceType, string className, string assmblyName, object sessionid, AyncListener ayncListener)
        {
            ayncListener.setAyncCall(true);
            INSTANCE.InitLogConfig();
            SessionManager.LoadSession(sessionid.ToString(), null);
            // Of the async overloads, only this one and the sync local routes pass an interface
            // type through.
            return getServerObject(false, ayncListener, assmblyName, realInterfaceType, className, sessionid.ToString());
        }

        private static object getLocalObject(bool sync, AyncListener listener, string assmblyName, Type realInterfaceType, string className, string cuid, IErrorHandler ExceptionHandler)
        {
            INSTANCE.InitWorker();
            RealProxy proxy = getLocalRealProxy(sync, listener, assmblyName,
                                                realInterfaceType, className, cuid, ExceptionHandler);
            return proxy.GetTransparentProxy();
        }

        private static RealProxy getLocalRealProxy(bool sync, AyncListener listener, string assmblyName, Type realInterfaceType, string className, string cuid, IErrorHandler ExceptionHandler)
        {
            INSTANCE.InitWorker();
            // The proxy is built with null constructor arguments and then configured through
            // setters. Every setting is applied before it is returned, so no call can reach Invoke
            // on a half-configured proxy.
            DynamicCallLocalProxyImpl proxy = new DynamicCallLocalProxyImpl(null, null);
            proxy.ExceptionHandler = ExceptionHandler;
            proxy.setAyncListener(listener);
            proxy.setSync(sync);
            proxy.setRealInterfaceType(realInterfaceType);
            proxy.setClassName(className);
            proxy.setCuid(cuid);
            proxy.setAssmblyName(assmblyName);
            return proxy;
        }

        private static RealProxy getLocalRealProxy(bool sync, AyncListener listener, string assmblyName, Type realInterfaceType, string className, string cuid, IErrorHandler ExceptionHandler, Dictionary<string, object> customCallContexts)
        {
            INSTANCE.InitWorker();
            DynamicCallLocalProxyImpl proxy = new DynamicCallLocalProxyImpl(null, null);
            proxy.ExceptionHandler = ExceptionHandler;
            proxy.setAyncListener(listener);
            proxy.setSync(sync);
            proxy.setRealInterfaceType(realInterfaceType);
            proxy.setClassName(className);
            proxy.setCuid(cuid);
            proxy.setAssmblyName(assmblyName);
            proxy.CustomCallContexts = customCallContexts;
            return proxy;
        }

        public static object getAyncService(AyncListener ayncListener, Type t)
        {
            ayncListener.setAyncCall(true);
            INSTANCE.InitLogConfig();
            // Like getService(Type), this uses t.ToString() as the class name, but t is not passed
            // on as the interface type.
            return getServerObject(false, ayncListener, null, null, t.ToString(), Cuid);
        }

        private static object getServerObject(bool sync, AyncListener listener, string assmblyName, Type realInterfaceType, string className, string cuid)
        {
            RealProxy proxy = getServerRealProxy(sync, listener, assmblyName, realInterfaceType, className, cuid);
            return proxy.GetTransparentProxy();
        }

        private static RealProxy getServerRealProxy(bool sync, AyncListener listener, string assmblyName, Type realInterfaceType, string className, string cuid)
        {
            INSTANCE.InitWorker();
            // Same setup as getLocalRealProxy, except that ExceptionHandler is never assigned on
            // this path.
            DynamicCallLocalProxyImpl proxy = new DynamicCallLocalProxyImpl(null, null);
            proxy.setAyncListener(listener);
            proxy.setSync(sync);
            proxy.setRealInterfaceType(realInterfaceType);
            proxy.setClassName(className);
            proxy.setCuid(cuid);
            proxy.setAssmblyName(assmblyName);
            return proxy;
        }

        public partial class DynamicCallLocalProxyImpl : RealProxy, IRemotingTypeInfo
        {
            private Type realInterfaceType;

            /// <summary>
            /// The remoting runtime calls this whenever the transparent proxy is cast to a type,
            /// with obj being the object under test. Returning true lets the cast succeed.
            /// </summary>
            public bool CanCastTo(Type toType, object obj)
            {
                if (toType.FullName.Equals(obj.ToString()) || AopFilter.IsAopClass(realInterfaceType) || (!isExtendsClass(realInterfaceType, toType)))
                    return true;
                return false;
            }

            public String TypeName { get; set; }

            public override IMessage Invoke(IMessage message)
            {
                bool isCall = false;
                IConstructionCallMessage constructCall = message as IConstructionCallMessage;
                string nameSpace = null;
                string className = null;
                string assmblyName = null;
                string cuid = null;
                object sessionid = new object();
                Transcation.TranID tranId = null;
                Transcation.ConnTransCollection connTransCollection = null;
                int dsListSize = -1;
                bool sync = false;
                IMethodCallMessage methodMessage = null;
                IErrorHandler tErrorHandler = null;
                AyncListener aync = null;
                // The locals only seed the argument array. After the reflective call, only slots
                // 11 (methodMessage) and 13 (aync) are read back, and MethodInfo.Invoke refreshes
                // those slots when the matching parameters are passed by reference.
                object[] interceptArgs = new object[] { constructCall, message, nameSpace, className, assmblyName, cuid, sessionid, tranId, connTransCollection, dsListSize, sync, methodMessage, tErrorHandler, aync };
                try
                {
                    methodHandler.Invoke(this, interceptArgs);
                }
                catch (TargetInvocationException e)
                {
                    // The service's own exception reaches the caller, whose catch blocks name it.
                    Utils.InnerException.ExceptionUtil(e);
                }
                methodMessage = (IMethodCallMessage)interceptArgs[11];
                aync = (AyncListener)interceptArgs[13];

                //如果返回的异步标识是true：执行异步回调
                if (aync.isCallBack())
                {
                    // After the callback starts, the proxy still returns a value at once, chosen
                    // below by the target method's return type.
                    ayncCallback(aync, methodMessage);
                }
                //异步标识为false：1、之前为同步调用服务，此调用直接应返回结果；2、之前为异步调用，因调用出现异常，转为同步调用，返回结果；
                else
                {
                    // The return value is read from the shared static clientServiceWorker, and the
                    // call's own arguments are echoed back as out arguments.
                    return new ReturnMessage(clientServiceWorker.result, methodMessage.Args, methodMessage.ArgCount, null, methodMessage);
                }

                //根据调用类型，返回服务代理类型或void.
                if (ReflectUtil.VOID_TYPE.Equals(((MethodInfo)methodMessage.MethodBase).ReturnType)
                    || ReflectUtil.VOID_TYPE.Equals(message.Properties["__Return"].GetType()))
                {
                    return new ReturnMessage(null, null, 0, null, methodMessage);
                }
                else
                {
                    // For a non-void method the caller gets this proxy's own transparent proxy
                    // instead of a result, and casting it to the declared return type goes through
                    // CanCastTo.
                    return new ReturnMessage(GetTransparentProxy(), null, 0, null, methodMessage);
                }
            }

        }

        /// <summary>广播监听器通知委托
        /// </summary>
        private delegate  void broadCastNotifyDelegate(Ufida.T.EAP.Aop.Imp.BroadcastListener listener, object info, string message, string indentify);

        private static void immitBoardCastableToBroadCastWorker()
        {
        }

        private static void notifyBroadCastListener(BroadcastListener listener, object info, string message, string indentify)
        {
            // info must be a BroadcastInfo, or the cast throws InvalidCastException.
            listener(((BroadcastInfo)info), message, indentify);
        }

        /// 触发广播，会向所有的客户端推送相关的消息信息
        /// 
        private static void broadcastable(object info, string message, string indentify, bool priority)
        {
            // A single BroadcastInfo instance is shared by every listener notified in this round.
            BroadcastInfo broadInfo = new BroadcastInfo();
            broadInfo.setMessage(message);
            broadInfo.setData(info);
            broadInfo.setbr(true);
            lock (BROADCAST_LOCK)
            {
                foreach (BroadcastListener item in broadcastListeners)
                {
                    // Dispatch happens while BROADCAST_LOCK is held, so add and remove calls from
                    // other threads wait until every listener has been handed to AsyncInvoke.
                    AsyncInvoke.invokeAsyncWorkerFunctionWithPriority(item, broadInfo, broadInfo.getMessage(), indentify, priority);
                }
            }
        }

        private static void broadcastableWithSessionCondition(object info, string message, string indentify, object sessionKey, object value, bool priority)
        {
            BroadcastInfo broadInfo = new BroadcastInfo();
            broadInfo.setMessage(message);
            broadInfo.setData(info);
            broadInfo.setbr(true);

            var sessioncollection = SessionManager.SessionDictionary;
            // Walks SessionManager's live table directly, not a copy.
            foreach (DictionaryEntry entry in sessioncollection)
            {
                string key = entry.Key.ToString();
                var session = entry.Value as UserSession;
                if (key == null || session == null)
                    continue;

                object attribute = session.getAttribute(sessionKey);
                // A session matches when its attribute is the same reference as value (which
                // includes both being null), or when both are non-null with equal ToString text.
                // For example, an attribute of int 42 matches a value of "42".
                if(attribute==value || (attribute != null && value != null && attribute.ToString()== value.ToString()))
                {                   
                    lock (BROADCAST_LOCK)
                    {
                        foreach (BroadcastListener item in broadcastListeners)
                        {
                            AsyncInvoke.invokeAsyncWorkerFunctionWithPriority(item, broadInfo, broadInfo.getMessage(), indentify, priority);
                        }
                    }
                    // The loop stops at the first matching session, so listeners are notified once
                    // however many sessions match, and not at all if none does. The notification
                    // itself goes to every listener, not only to that session.
                    break;
                }
            }

            
        }



        /// <summary>添加一个广播监听器。
        /// 广播监听器委托原型，用于接收伺服端触发的广播监听。
        /// 在客户端，是类似jms，http推送的实现。
        /// </summary>
        public static void addBroadcastListener(BroadcastListener broadcastlistener)
        {
            lock (BROADCAST_LOCK)
            {
                // Duplicates are kept, so a delegate added twice is notified twice per broadcast.
                broadcastListeners.Add(broadcastlistener);
            }
        }

        public static void removeBroadcastListener(BroadcastListener broadcastlistener)
        {
            lock (BROADCAST_LOCK)
            {
                // ArrayList.Remove drops only the first equal entry and ignores a missing one.
                // Delegates compare equal when their target and method match.
                broadcastListeners.Remove(broadcastlistener);
            }
        }

        /// <summary>移除一个指定的广播监听器。
        /// 移除一个指定的客户端监听器，当满足回调退出条件时，将调用此方法退出。
        /// </summary>
        public static void removeAyncListener(AyncListener aynclistener)
        {
            // Throws InvalidCastException if the listener's callback is not a CallBackListener.
            CallBackListener cb = (CallBackListener)aynclistener.getCallBackListener();
            removeBroadcastListener(cb.broadcastListenerFunc);
        }

        private static bool isExtendsClass(Type obj, Type superClass)
        {
            return obj.BaseType == null || obj.BaseType.Equals(superClass) ? true : isExtendsClass(obj.BaseType,
                                                                                                   superClass);
        }

        public static event BeforeInvokeHandler BeforeInvoke;

        public static event AfterInvokeHandler AfterInvoke;

        public static void FireEventBeforeInvoke(IMethodCallMessage message)
        {
            // An exception from a subscriber propagates to the caller, and subscribers after it in
            // the invocation list are not run.
            if (BeforeInvoke != null)
            {
                BeforeInvoke(message);
            }
        }

        public static void FireEventAfterInvoke(IMethodCallMessage message, object returnValue)
        {
            if (AfterInvoke != null)
            {
                AfterInvoke(message, returnValue);
            }
        }

        public static Object InvokeService(string assmlyName, string methodName, string[] methodSignature, object[] args)
        {
            // StartCall and EndCall bracket the remote call and are paired by the returned
            // correlation id.
            var sessionCorrelationID = OpenTspan.SimpleTracer.Instance.StartCall(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName,
                System.Reflection.MethodBase.GetCurrentMethod().Name
                );

            // The class name is built from the assembly name: "Demo.Sales" becomes
            // "Demo.Sales.idl.service.IDynamicCallEntry". The proxy is then cast to ICallService,
            // which CanCastTo must allow.
            var obj = getService(assmlyName + ".idl.service.IDynamicCallEntry");
            var result = ((ICallService)obj).CallService(assmlyName, methodName, methodSignature, args);

            OpenTspan.SimpleTracer.Instance.EndCall(sessionCorrelationID, 
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName);
            return result;
        }

        public interface ICallService
        {
            object CallService(string assmlyName, string methodName, Object methodSignature, Object[] args);
        }

        public static ICallService getDynamicService()
        {
            // Reads the session's Cuid directly, so a missing session throws
            // NullReferenceException before any proxy is built. The null handler is passed on to
            // the proxy as its ExceptionHandler.
            return (ICallService)getService(null, "IDynamicCallEntry", "Ufida.T.EAP.DynamicCallEntry", SessionManager.getSession().Cuid, null);
        }

        /// <summary>
        /// 异步执行, 任务出错时记录日志
        /// </summary>
        /// <param name="cb"></param>
        public static Task Async(Action cb)
        {
            // The lambda ignores the task's state argument. AttachedToParent only has an effect
            // when this task is created inside another task.
            var t = new Task(new Action<object>(dd => cb()), TaskCreationOptions.AttachedToParent);
            t.ContinueWith(new Action<Task>((td) =>
            {
                // td.Exception is an AggregateException, so the logged text is the aggregate's
                // message, not necessarily the inner exception's.
                AopLog.Error(td.Exception.Message);
            }), TaskContinuationOptions.OnlyOnFaulted);
            t.Start();
            // The original task is returned, so a caller that waits on it still observes the
            // fault.
            return t;
        }

        public static Thread AsyncByThread(Action cb)
        {
            // The new thread registers a session built from the passed arguments for the span of
            // cb. Disposing the registration ends it even when cb throws.
            var t = new Thread(new ParameterizedThreadStart((objs) =>
            {
                using (SessionManager.getSession().WithArgs(objs).Register())
                {
                    cb();
                }
            }));
            // Cuid is read on the calling thread before Start, so the new thread receives the
            // caller's session id as its only argument.
            t.Start(new[] { (Object)SessionManager.getSession().Cuid });
            return t;
        }
    }

}
