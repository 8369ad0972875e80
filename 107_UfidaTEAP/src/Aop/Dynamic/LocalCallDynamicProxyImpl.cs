/*
 * Runs intercepted interface calls against a local target object, which is created from a Config
 * or InstanceFactory attribute or from a class name. Each call runs either on the calling thread
 * or is queued to the thread pool. Invoke records each call in the MethodMessage and Method
 * fields. A UserContext in the logical call context then lets the copy passed as the method's last
 * argument decide whether the call is asynchronous. Synchronous calls are steered by method
 * attributes to NormalInvoke, PersistInvoke or a queued PersistAyncInvoke. Asynchronous calls are
 * handed to a registered ServiceEntity, queued to NormalAyncInvoke, or rejected. Around each
 * invocation SetCallContext copies CustomCallContexts into CallContext slots, and FreeCallContext
 * clears them when asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections;
using Ufida.T.EAP.Aop.Annotation;
using System.Runtime.CompilerServices;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.ErrorHandle;
using System.Threading;
using Ufida.T.EAP.Aop.Anno;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Utils;

using Ufida.T.EAP.Aop.Impl;
using Ufida.T.EAP.Aop.Handler;

using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Spi;

namespace Ufida.T.EAP.Aop.Dynamic
{
    /// <summary>
    /// AOP框架增强的动态代理类的实现，该实现提供了对注解的支持，
    /// 此外还根据调用是否异步调用进行以本地线程执行调用。该类对应的
    /// 函数调用逻辑为：①获取代理目标对象，查看所有方法是否支持本地调用，
    /// 若支持则进行同步处理，若异步调用则判断是否启动CallContex处理，若启动，
    /// 则按照顺序处理，若未启动，则提供异步处理，调用对应目标方法；②获取调用类型
    /// 判断是否为异步调用，若非异步调用则方法支持本地调用，若异步调用则①
    /// 判断方法是否支持本地调用，若支持则处理异步调用，若不支持则直接判断①的执行逻辑
    /// ②根据判断的结果进行处理调用，若支持异步调用则进入异步逻辑判断参数是否支持Context调用，
    /// 若支持则作为异步处理调用服务，若不支持则作为本地线程进行调用服务。
    /// </summary>
    public class LocalCallDynamicProxyImpl : RealProxy, IRemotingTypeInfo
    {
        #region 本地字段定义
        /// <summary>
        /// 类型信息
        /// </summary>
        private Type interfaceType;
        /// <summary>
        /// 真实的接口类型信息
        /// </summary>
        private Type realInterfaceType;
        /// <summary>
        /// 调用的目标对象
        /// </summary>
        private Object target;
        /// <summary>
        /// 对象锁
        /// </summary>
        private object persistLockObject;
        /// <summary>
        /// 监听器对象
        /// </summary>
        private AyncListener listener;
        /// <summary>
        /// 此次调用是否为同步调用
        /// </summary>
        private bool sync;
        /// <summary>
        /// 是否为持久类型的异步调用
        /// </summary>
        private bool persist;
        /// <summary>
        /// 程序集名称
        /// </summary>
        private string theAssmlyName;
        /// <summary>
        /// 本地远程调用上下文ID
        /// </summary>
        private String innerCuid;
        /// <summary>
        /// 当前类型真实类型名称
        /// </summary>
        private string realClassName;
        /// <summary>
        /// 异常句柄对象生成器
        /// </summary>
        private IErrorHandler exceptionHandler;
        /// <summary>
        /// Receives the AmbiguousMatchException raised when a handler method is looked up by name
        /// and parameter types.
        /// </summary>
        private static readonly ILog Log = LogFactory.CreateLog(true);
        /// <summary>
        /// Entries that SetCallContext writes into CallContext before each invocation and
        /// FreeCallContext frees afterwards; null means nothing is copied.
        /// </summary>
        private Dictionary<string, object> customCallContexts;
        /// <summary>
        /// 客户端ContextID
        /// </summary>
        public Dictionary<string, object> CustomCallContexts
        {
            get { return customCallContexts; }
            set { customCallContexts = value; }
        }
        /// <summary>
        /// 获取对象的方法
        /// </summary>
        /// <param name="interfaceType">调用目标的类型;类型为Type</param>
        /// <returns>方法调用获取的实例类型，类型为Object</returns>
        private Object getObject(Type interfaceType)
        {
            // A null type gives a null instance instead of an exception.
            if (interfaceType == null)
            {
                return null;
            }
            // Inherited attributes count too; when several Config attributes are found, only the
            // first is used.
            object[] configs = interfaceType.GetCustomAttributes(typeof(Config), true);
            Config config = configs.Length > 0 ? configs[0] as Config : null;

            if (config == null)
            {
                // A type without a Config attribute cannot be instantiated this way, so the caller
                // gets ArgumentException.
                throw new ArgumentException("Type not contain config annotation.");
            }
            return InstanceFactory.GetInstanceByMode(config);
        }
        /// <summary>
        /// callMessage and callMethod back MethodMessage and Method; every Invoke overwrites them,
        /// so they hold the most recent call on this proxy.
        /// </summary>
        private IMethodCallMessage callMessage;
        private MethodBase callMethod;
        private Object getObject(Type interfaceType, String className)
        {
            // A class name, taken from TypeName or from an InstanceFactory attribute, takes
            // precedence; the Config attribute of interfaceType is used only when there is none.
            if (className == null)
            {
                return getObject(interfaceType);
            }
            return InstanceFactory.GetInstanceByClass(className);
        }
        /// <summary>
        /// 调用继续方法
        /// </summary>
        /// <param name="method">调用的目标方法，类型为MethodBase</param>
        /// <param name="args">传入的参数，类型为Object[]</param>
        /// <param name="needFreeCuid">是否需要释放Cuid，类型为Bool</param>
        /// <returns>继续调用的结果，类型为Object</returns>
        public Object NormalInvoke(MethodBase method, Object[] args, bool needFreeCuid)
        {
            Object result = null;
            try
            {
                // The custom slots are set before the target is created, so a lazily created
                // target already sees them while it is built.
                SetCallContext();
                // The target is created once and then reused by every later call on this proxy,
                // whether synchronous or queued.
                if (target == null)
                {
                    target = getObject(interfaceType, realClassName);
                }
                MethodInfo mi = (MethodInfo)method;
                // Exceptions thrown by the target come wrapped in TargetInvocationException and
                // are handed to InnerException.ExceptionUtil; if that returns instead of throwing,
                // result stays null.
                result = mi.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                InnerException.ExceptionUtil(ex);
            }
            finally
            {
                // Invoke passes false on the Normal and waiting Persist paths, which leaves the
                // slots set on the calling thread; queued work and the default synchronous path
                // pass true.
                if (needFreeCuid)
                {
                    FreeCallContext();
                }
            }
            return result;
        }
        /// <summary>
        /// 异步处理
        /// </summary>
        /// <param name="temp">缺省参数</param>
        public void NormalAyncInvoke(Object temp)
        {
            // Runs on a thread-pool thread. The call passed as its argument is invoked; without
            // one it reads Method and MethodMessage when it runs. innerCuid is copied onto the
            // worker thread only when it is set.
            if (innerCuid != null)
            {
                AyncListener.currentCuid = innerCuid;
            }
            IMethodCallMessage queued = temp as IMethodCallMessage;
            if (queued != null)
            {
                this.NormalInvoke(queued.MethodBase, queued.Args, true);
            }
            else
            {
                this.NormalInvoke(this.Method, this.MethodMessage.Args, true);
            }
        }
        public Object PersistInvoke(MethodBase method, Object[] args, bool needFreeCuid)
        {
            // The cuid current on entry is captured here and written back just before the call, so
            // the target runs with it even if SetCallContext or creating the target changed
            // AyncListener.currentCuid.
            String cuid = AyncListener.currentCuid;
            Object result = null;
            try
            {
                SetCallContext();
                if (target == null)
                {
                    target = getObject(interfaceType, realClassName);
                }
                AyncListener.currentCuid = cuid;
                MethodInfo mi = (MethodInfo)method;
                result = mi.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                InnerException.ExceptionUtil(ex);
            }
            finally
            {
                if (needFreeCuid)
                {
                    FreeCallContext();
                }
            }
            return result;
        }
        public void PersistAyncInvoke(Object temp)
        {
            // The lock object is created on first use; persistent work queued for this proxy then
            // runs one call at a time.
            if (persistLockObject == null)
            {
                persistLockObject = new object();
            }
            // The lock is held across cuid setup and the whole invocation, so persistent calls on
            // the same proxy never overlap.
            lock (persistLockObject)
            {
                // The cuid is copied onto the pool thread only when this proxy holds one.
                if (innerCuid != null)
                {
                    AyncListener.currentCuid = innerCuid;
                }
                IMethodCallMessage queued = temp as IMethodCallMessage;
                if (queued != null)
                {
                    PersistInvoke(queued.MethodBase, queued.Args, true);
                }
                else
                {
                    PersistInvoke(Method, MethodMessage.Args, true);
                }
            }
        }
        /// <summary>
        /// Each key of customCallContexts gets its own named CallContext slot; a slot already set
        /// under that key is overwritten.
        /// </summary>
        private void SetCallContext()
        {
            if (customCallContexts != null)
            {
                foreach (KeyValuePair<string, object> kv in customCallContexts)
                {
                    System.Runtime.Remoting.Messaging.CallContext.SetData(kv.Key, kv.Value);
                }
            }
        }
        /// <summary>
        /// Frees, by key, exactly the slots SetCallContext sets; slots set under other keys in
        /// between are left alone.
        /// </summary>
        private void FreeCallContext()
        {
            if (customCallContexts != null)
            {
                foreach (KeyValuePair<string, object> kv in customCallContexts)
                {
                    System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot(kv.Key);
                }
            }
        }
        /// <summary>
        /// 判断调用方式是否是异步调用
        /// </summary>
        /// <param name="toType">异步调用的类型</param>
        /// <param name="obj">清求传入的对象</param>
        /// <returns>bool类型，进行异步处理是返回true;否则返回false</returns>
        public bool CanCastTo(Type toType, Object obj)
        {
            // Always true, so any cast of the transparent proxy succeeds.
            return true;
        }
        /// <summary>
        /// 类型名称的get/set方法
        /// </summary>
        public string TypeName
        {
            get
            {
                // The same value is the class name used to create the target when no
                // InstanceFactory attribute names one.
                return realClassName;
            }
            set
            {
                this.realClassName = value;
            }
        }
        /// <summary>
        /// 获取方法调用信息的get/set方法
        /// </summary>
        public IMethodCallMessage MethodMessage
        {
            get { return callMessage; }
            set { callMessage = value; }
        }
        /// <summary>
        /// 获取调用方法的get/set方法
        /// </summary>
        public MethodBase Method
        {
            get { return callMethod; }
            set { callMethod = value; }
        }
        /// <summary>
        /// 动态代理的invoke方法，提供了对目标方法的调用支持
        /// </summary>
        /// <param name="message">调用目标时的一个方法请求消息，数据类型为IMessage数据类型</param>
        /// <returns>调用结果的返回值、数据类型为IMessage数据类型</returns>
        public override IMessage Invoke(IMessage message)
        {
            IConstructionCallMessage constructionMessage = message as IConstructionCallMessage;
            if (constructionMessage != null)
            {
                //创建类型调用的信息
                IConstructionReturnMessage mrm = this.InitializeServerObject(constructionMessage);
                // The transparent proxy is published through remoting before the construction
                // result is returned.
                RemotingServices.Marshal((MarshalByRefObject)GetTransparentProxy());
                //返回return Message类型
                return mrm;
            }
            else
            {
                IMethodCallMessage call = message as IMethodCallMessage;
                MethodBase methodBase = call.MethodBase;
                bool openAsync = true;
                Object[] args = call.Args;
                // The call is also kept in fields; queued work items receive the call itself as
                // their argument.
                this.MethodMessage = call;
                this.Method = methodBase;
                // Without a UserContext in the logical call context, openAsync stays true and the call
                // always takes the asynchronous path below.
                UserContext userContext = (UserContext)ContextUtil.GetContextFromLogicalCallContext(ContextClient.APP_CONTEXT_KEY_IN_CALLCONTEXT);
                // When a UserContext is present, the method's last argument must itself be a
                // UserContext. Its IsOpenAysnc result picks the path, and its copy of the current
                // session becomes the UserSession.
                if (userContext != null)
                {
                    //获取用户务的上下文的相关数据信息 
                    UserContext argUserContext = (UserContext)(args[args.Length - 1]);
                    openAsync = argUserContext.IsOpenAysnc();
                    //构建异步会话对象实例的基础数据
                    UserSession.CopyToSession(argUserContext.CopySession(userContext.Session));
                }
                // Stays null; every path below returns a ReturnMessage or throws, so it is
                // returned only after a TargetInvocationException that ExceptionUtil does not
                // rethrow.
                IMessage returnMessage = null;
                try
                {
                    // Synchronous path. Attributes are matched by exact type, so subclasses of
                    // InstanceFactory, NormalAttribute or PersistAttribute are not recognised.
                    if (!openAsync)
                    {
                        //针对调用类型是否包含工厂类型的声明进行调用，有则调用注解的属性说明声明的class类型名称创建，无则通过配置文件进行方法调用
                        IEnumerable<Attribute> src = from s in methodBase.GetCustomAttributes()
                                                     where s.GetType() == typeof(InstanceFactory)
                                                     select s;
                        if (src.Count() > 0)
                        {
                            //获取标签声明的对象实例名称
                            InstanceFactory insf = src.First() as InstanceFactory;
                            // The attribute replaces the stored target, and the replacement stays
                            // for later calls on this proxy, including calls to methods without
                            // the attribute.
                            this.target = getObject(interfaceType, insf.Name);
                        }
                        //针对调用类型是否包含继续类型的声明进行调用
                        src = from s in methodBase.GetCustomAttributes()
                              where s.GetType() == typeof(NormalAttribute)
                              select s;
                        if (src.Count() > 0)
                        {
                            // Normal methods run on this thread without cuid setup, and the custom
                            // CallContext slots stay set afterwards.
                            return new ReturnMessage(NormalInvoke(methodBase, args, false), null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                        }
                        //持久类型的调用该类型，需要在持久化线程中实现调用持久化的目标对象
                        src = from s in methodBase.GetCustomAttributes()
                              where s.GetType() == typeof(PersistAttribute)
                              select s;
                        //判断是否持久类型
                        if (src.Count() > 0)
                        {
                            PersistAttribute pa = src.First() as PersistAttribute;
                            // With Wait true the persistent call runs on this thread and its
                            // result is returned; otherwise it is queued and the caller gets null
                            // at once.
                            if (pa.Wait)
                            {
                                return new ReturnMessage(PersistInvoke(methodBase, args, false), null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                            }
                            else
                            {
                                // The call message itself is the work item's state, so the queued
                                // run does not read the MethodMessage and Method fields, which the
                                // next Invoke overwrites.
                                ThreadPool.QueueUserWorkItem(new WaitCallback(PersistAyncInvoke), call);
                                return new ReturnMessage(null, null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                            }
                        }
                        // Default path. With no target yet, a cuid is made sure of for the current
                        // thread id in GlabalShareTIDS, with a new UUID generated the first time,
                        // and made current. Once a target exists, the registered cuid is used only
                        // when no non-empty cuid is current.
                        if (this.target == null)
                        {
                            if (GlabalShareTIDS.getCuid(AyncListener.currentTid) == null)
                            {
                                GlabalShareTIDS.putTidCuid(AyncListener.currentTid, UuidHelper.newUuidString());
                            }
                            AyncListener.currentCuid = GlabalShareTIDS.getCuid(AyncListener.currentTid);
                        }
                        else
                        {
                            if (AyncListener.currentCuid == null || AyncListener.currentCuid.Equals(InnerConstant.EMPTY))
                            {
                                AyncListener.currentCuid = GlabalShareTIDS.getCuid(AyncListener.currentTid);
                            }
                        }
                        //调用目标方法
                        return new ReturnMessage(NormalInvoke(methodBase, args, true), null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                    }
                    //异步调用目标对象中的方法
                    bool isFixReturnVoid = methodBase.CustomAttributes.Any(i => i.AttributeType == typeof(FixAyncSerivceAttribute));
                    // Asynchronous path. A FixAyncSerivceAttribute names the service key in its
                    // first constructor argument, and that key overwrites listener.AyncServiceKey
                    // for this call and for later ones.
                    if (isFixReturnVoid)
                    {
                        string idKey = methodBase.CustomAttributes.First(i => i.AttributeType == typeof(FixAyncSerivceAttribute)).ConstructorArguments[0].Value as string;
                        listener.AyncServiceKey = idKey;
                        ServiceEntity entity = AyncListener.getService(listener.AyncServiceKey);
                        // A service registered under the key takes the call: it is stored as the
                        // listener's handler, the target method is not invoked here, and the
                        // caller gets null.
                        if (entity != null)
                        {
                            listener.IServiceHandler = entity;
                            return new ReturnMessage(null, null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                        }
                        else
                        {
                            // Without a registered service, only the default asynchronous key
                            // falls back to running the method on the thread pool; any other key
                            // ends in MethodAccessException.
                            if (listener.AyncServiceKey.Equals(InnerConstant.SERVICE_ASYNC_IDKEY))
                            {
                                ThreadPool.QueueUserWorkItem(new WaitCallback(NormalAyncInvoke), call);
                                return new ReturnMessage(null, null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                            }
                            else
                            {
                                throw new MethodAccessException("the Service with " + listener.AyncServiceKey + " does not exist.");
                            }
                        }
                    }
                    else//不是固定服务异步调用需要判断是否是固定服务异步调用，需要判断类的方法是否有对应的固定服务的异步调用方法，不能直接进行异步调用
                    {
                        // Without the attribute, the key already on the listener decides. With the
                        // default key, interfaces in the handler family must have a matching
                        // public method on the target before the call is queued.
                        if (listener.AyncServiceKey.Equals(InnerConstant.SERVICE_ASYNC_IDKEY))
                        {
                            ParameterInfo[] parameterInfos = methodBase.GetParameters();
                            Type[] pTypes = new Type[parameterInfos.Length];
                            MethodInfo handlerMethod = null;
                            string intfName, typeFullName;
                            // Generic methods are checked against IServiceHandler`1 closed over
                            // their first generic argument, all others against IClientHandler.
                            if (methodBase.IsGenericMethod)
                            {
                                intfName = "Ufida.T.EAP.Aop.Spi.IServiceHandler";
                                typeFullName = "Ufida.T.EAP.Aop.Spi.IServiceHandler`1[" + methodBase.GetGenericArguments().First().ToFullTypeString() + "]";

                            }
                            else
                            {
                                intfName = "Ufida.T.EAP.Aop.IClientHandler";
                                typeFullName = "Ufida.T.EAP.Aop.IClientHandler";
                            }
                            // The name must be a base interface of one of the declaring type's
                            // base interfaces. For example, with IA : IB and IB : IClientHandler,
                            // the check on IA passes through IB.
                            bool isPresent = methodBase.DeclaringType.GetInterfaces().Any(i => i.GetInterfaces().Any(j => j.FullName == intfName));
                            if (isPresent)
                            {
                                var pTypesStrBuilder = new System.Text.StringBuilder();
                                for (int i = 0; i < parameterInfos.Length; i++)
                                {
                                    var s = parameterInfos[i];
                                    var name = s.ParameterType.ToFullTypeString();
                                    pTypesStrBuilder = pTypesStrBuilder.Append(name).Append(",");
                                    pTypes[i] = s.ParameterType;
                                }
                                string pTypesStr = pTypesStrBuilder.ToString();
                                // Drops the trailing comma: parameters (string, int) give two type
                                // names joined by one comma, and no parameters give an empty
                                // string, which is only used in error messages.
                                pTypesStr = pTypesStr.Length == 0 ? "" : pTypesStr.Substring(0, pTypesStr.Length - 1);
                                if (this.target == null)
                                {
                                    // The target is created here, before the lookup, because the
                                    // handler method is searched on its concrete type.
                                    this.target = getObject(interfaceType, realClassName);
                                }
                                try
                                {
                                    // Only public instance methods of the concrete target with
                                    // exactly these parameter types are considered, so an explicit
                                    // interface implementation is not found.
                                    handlerMethod = target.GetType().GetMethod(methodBase.Name, BindingFlags.Public | BindingFlags.Instance, null, pTypes, null);
                                }
                                catch (AmbiguousMatchException ex)
                                {
                                    // Ambiguity is only logged; handlerMethod stays null and the
                                    // MissingMethodException below follows.
                                    Log.Error(ex);
                                }
                                if (handlerMethod == null)
                                {
                                    string name = methodBase.Name;
                                    if (methodBase.IsGenericMethod)
                                    {
                                        name = name + "<" + methodBase.GetGenericArguments().First().ToFullTypeString() + ">";
                                    }
                                    throw new MissingMethodException(this.target.GetType().ToFullTypeString() + "类中没有定义固定服务方法：" + name + "(" + pTypesStr + ")");
                                }
                                // The lookup used the intercepted method's own parameter types, so
                                // these checks require that method to have exactly two parameters,
                                // the second of type typeFullName. For example, Save(object,
                                // IClientHandler) passes and Save(object) is rejected.
                                if (methodBase.IsGenericMethod)
                                {
                                    ParameterInfo[] handlerParameters = handlerMethod.GetParameters();
                                    if (handlerParameters.Length != 2 || handlerParameters[1].ParameterType.ToFullTypeString() != typeFullName)
                                    {
                                        throw new MissingMethodException(this.target.GetType().ToFullTypeString() + "类中固定服务方法-参数个数不对，必须是(Object,IServiceHandler<T>)：" + handlerMethod.Name + "(" + handlerMethod.GetParameters().Join(",", 0, s => s.ParameterType.ToFullTypeString()) + ")");
                                    }
                                }
                                else
                                {
                                    ParameterInfo[] handlerParameters = handlerMethod.GetParameters();
                                    if (handlerParameters.Length != 2 || handlerParameters[1].ParameterType.ToFullTypeString() != typeFullName)
                                    {
                                        throw new MissingMethodException(this.target.GetType().ToFullTypeString() + "类中固定服务方法-参数个数不对，必须是(Object,IClientHandler)：" + handlerMethod.Name + "(" + handlerMethod.GetParameters().Join(",", 0, s => s.ParameterType.ToFullTypeString()) + ")");
                                    }
                                }
                                // These checks only validate. The queued work still invokes the
                                // intercepted method, not handlerMethod.
                                ThreadPool.QueueUserWorkItem(new WaitCallback(NormalAyncInvoke), call);
                                return new ReturnMessage(null, null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                            }
                            // Methods whose interfaces are not in the handler family are queued
                            // without any check.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(NormalAyncInvoke), call);
                            return new ReturnMessage(null, null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                        }
                        else
                        {
                            // For any other key, a registered ServiceEntity receives the call as
                            // in the attribute case.
                            ServiceEntity entity = AyncListener.getService(listener.AyncServiceKey);
                            //如果是异步服务，并且名称存在
                            if (entity != null)
                            {
                                listener.IServiceHandler = entity;
                                return new ReturnMessage(null, null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                            }
                            else
                            {
                                if (listener.AyncServiceKey.Equals(InnerConstant.SERVICE_ASYNC_IDKEY))
                                {
                                    //监听异步事件 ，其为函数式接口，为异步监听提供了可靠地运行支持
                                    ThreadPool.QueueUserWorkItem(new WaitCallback(NormalAyncInvoke), call);
                                    return new ReturnMessage(null, null, 0, call.LogicalCallContext, (IMethodCallMessage)message);
                                }
                                else
                                {
                                    throw new MethodAccessException("the Service with " + listener.AyncServiceKey + " does not exist.");
                                }
                            }
                        }
                    }
                }
                catch (TargetInvocationException ex)
                {
                    // Catches only TargetInvocationException raised on this thread; queued work
                    // handles its own exceptions inside NormalInvoke or PersistInvoke.
                    InnerException.ExceptionUtil(ex);
                }
                return returnMessage;
            }
        }
        /// <summary>
        /// 获取拦截界面中声明持久化接口类型的类型名称
        /// </summary>
        /// <returns>持久化接口类型的类型名称，数据类型为String</returns>
        private String GetInterfaceTypeName()
        {
            // Type.Name omits generic arguments, so IPersistHandler<> and IPersistHandler<object>
            // both give "IPersistHandler`1"; the result is that string whichever interfaces
            // interfaceType has, and interfaceType must be non-null.
            String intfName = typeof(IPersistHandler<>).Name;
            if (this.interfaceType.GetInterfaces().Contains(typeof(IPersistHandler<object>)))
            {
                return typeof(IPersistHandler<object>).Name;
            }
            return intfName;
        }
        #endregion
    }
}
