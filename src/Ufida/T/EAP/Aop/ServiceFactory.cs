using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using Ufida.T.EAP.Aop.Annotation;
using Ufida.T.EAP.Aop.Dynamic;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// The rest of ServiceFactory: the proxy's interceptor, which runs each call in-process (the
    /// LocalCall mode) through LocalCallDynamicProxyImpl on the class the service registry
    /// (ServicesLoader, SpereFramework.config) names for the interface. An interface no class
    /// implements is answered by the stand-in that the ServiceStandIn setting names.
    /// </summary>
    public sealed partial class ServiceFactory
    {
        /// <summary>
        /// The client's connection pools by IPv4 address.
        /// </summary>
        private static readonly Hashtable _CPOOL = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// The service of interface I, as getService&lt;I&gt; gives it (the portal's spelling).
        /// </summary>
        public static I GetService<I>() where I : class
        {
            return getService<I>();
        }

        public partial class DynamicCallLocalProxyImpl
        {
            private AyncListener listener;
            private bool sync;
            private string className;
            private string cuid;
            private string assmblyName;
            private LocalCallDynamicProxyImpl localCall;

            public DynamicCallLocalProxyImpl(Type classToProxy, object target)
                : base(classToProxy ?? typeof(MarshalByRefObject))
            {
            }

            public IErrorHandler ExceptionHandler { get; set; }

            public Dictionary<string, object> CustomCallContexts { get; set; }

            public void setAyncListener(AyncListener listener)
            {
                this.listener = listener;
            }

            public void setSync(bool sync)
            {
                this.sync = sync;
            }

            public void setRealInterfaceType(Type realInterfaceType)
            {
                this.realInterfaceType = realInterfaceType;
            }

            public void setClassName(string className)
            {
                this.className = className;
            }

            public void setCuid(string cuid)
            {
                this.cuid = cuid;
            }

            public void setAssmblyName(string assmblyName)
            {
                this.assmblyName = assmblyName;
            }

            /// <summary>
            /// Invoke hands every call here: synchronous calls run now and leave their result on
            /// the worker; a callback call is left to ayncCallback. The message is wrapped so that
            /// the arguments the call fills (ref and out) are the ones Invoke hands back.
            /// </summary>
            private void interceptorMessage(IConstructionCallMessage constructCall, IMessage message, string nameSpace, string className,
                string assmblyName, string cuid, object sessionid, Transcation.TranID tranId, Transcation.ConnTransCollection connTransCollection,
                int dsListSize, bool sync, ref IMethodCallMessage methodMessage, IErrorHandler tErrorHandler, ref AyncListener aync)
            {
                methodMessage = new MethodCallMessageWrapper((IMethodCallMessage)message);
                aync = this.listener;
                if (aync.isCallBack())
                {
                    return;
                }
                clientServiceWorker.result = Call((MethodInfo)methodMessage.MethodBase, methodMessage.Args);
            }

            /// <summary>
            /// Runs an asynchronous call on the thread pool and hands its result (or its error),
            /// as a broadcast, to the caller's callback listener.
            /// </summary>
            private void ayncCallback(AyncListener listener, IMethodCallMessage methodMessage)
            {
                CallBackListener callBack = listener.getCallBackListener() as CallBackListener;
                string callCuid = AyncListener.currentCuid;
                ThreadPool.QueueUserWorkItem(state =>
                {
                    AyncListener.currentCuid = callCuid;
                    BroadcastInfo info = new BroadcastInfo();
                    info.setMessage(methodMessage.MethodName);
                    try
                    {
                        info.setData(Call((MethodInfo)methodMessage.MethodBase, methodMessage.Args));
                    }
                    catch (Exception e)
                    {
                        info.setData(e);
                    }
                    if (callBack != null && callBack.broadcastListenerFunc != null)
                    {
                        callBack.broadcastListenerFunc(info, info.getMessage(), callCuid);
                    }
                });
            }

            /// <summary>
            /// Runs one call of the service. The methods of object answer for the proxy itself:
            /// its text is the name of the service it stands for.
            /// </summary>
            internal object Call(MethodInfo method, object[] args)
            {
                if (method.DeclaringType == typeof(object))
                {
                    switch (method.Name)
                    {
                        case "ToString":
                            return ServiceName(method);
                        case "GetHashCode":
                            return RuntimeHelpers.GetHashCode(this);
                        case "Equals":
                            return ReferenceEquals(GetTransparentProxy(), args[0]);
                        default:
                            return typeof(object);
                    }
                }
                string implementation = ImplementingClass(method);
                if (implementation == null)
                {
                    return StandInAnswer(method, args);
                }
                if (localCall == null)
                {
                    localCall = new LocalCallDynamicProxyImpl();
                    localCall.TypeName = implementation;
                    localCall.CustomCallContexts = CustomCallContexts;
                }
                // The call runs under the proxy's cuid; the caller's thread gets its own back.
                string callerCuid = AyncListener.currentCuid;
                if (this.cuid != null)
                {
                    AyncListener.currentCuid = this.cuid;
                }
                try
                {
                    return localCall.NormalInvoke(method, args, true);
                }
                finally
                {
                    AyncListener.currentCuid = callerCuid;
                }
            }

            private string ServiceName(MethodInfo method)
            {
                return className ?? (realInterfaceType == null ? method.DeclaringType.FullName : realInterfaceType.FullName);
            }

            /// <summary>
            /// The class that serves the call: the one the registry names for the service's
            /// interface (or for the interface declaring the method), the one its Config attribute
            /// names, or the service name itself when that is a class. Null when none is.
            /// </summary>
            private string ImplementingClass(MethodInfo method)
            {
                string name = ServiceName(method);
                string registered = FindRegistered(name) ?? FindRegistered(method.DeclaringType.FullName);
                if (registered != null)
                {
                    return registered;
                }
                Type type = realInterfaceType ?? InstanceFactory.FindType(name) ?? method.DeclaringType;
                object[] configs = type.GetCustomAttributes(typeof(Config), true);
                if (configs.Length > 0)
                {
                    return ((Config)configs[0]).ClassName;
                }
                return type.IsClass && !type.IsAbstract ? type.AssemblyQualifiedName : null;
            }

            private static string FindRegistered(string interfaceName)
            {
                ServicesLoader.getInstance();
                lock (ServicesLoader.getNormalServices().SyncRoot)
                {
                    foreach (ServiceInfo info in ServicesLoader.getNormalServices().Values)
                    {
                        if (info.ClassName == interfaceName)
                        {
                            return info.Classname;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// The answer of the stand-in for services nothing in the project implements: the type
            /// the ServiceStandIn setting names (by default the one in stubs/ServiceStandIn), asked
            /// through its static Answer(MethodInfo, object[]).
            /// </summary>
            private static object StandInAnswer(MethodInfo method, object[] args)
            {
                string standIn = ConfigurationManager.AppSettings["ServiceStandIn"] ?? "ServiceStandIn.UnimplementedService, ServiceStandIn";
                Type type = InstanceFactory.FindType(standIn);
                if (type == null)
                {
                    throw new NotImplementedException("No class implements the service " + method.DeclaringType.FullName + " and no ServiceStandIn is set.");
                }
                return type.GetMethod("Answer", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { method, args });
            }
        }
    }
}
