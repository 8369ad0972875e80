/*
 * Routes intercepted calls to a pipe worker that is looked up at call time, first in the logical
 * call context and then in thread-local storage. Setting ProxyTarget resolves the target type and
 * asks its static GetServiceKey for a service key. The listener and sync flag then come from the
 * registered ServiceEntity, or from a new AyncListener when none is registered. Invoke either
 * waits for the worker's result or starts asynchronous work and returns null. No worker is stored
 * on the proxy, so each call uses whatever worker is current for its caller.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Reflection;
using Ufida.T.EAP.Aop.Anno;
using Ufida.T.EAP.DataStruct.PriorContext;
using Ufida.T.EAP.Aop.Client;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Ctx;
namespace Ufida.T.EAP.Aop.Dynamic
{
    /// <summary>
    /// AOP框架增强的动态代理类的实现,该实现提供了对注解的支持，
    /// 此外还根据调用是否异步调用进行管道微服务调用，需强调的是
    /// 该实现提供了远端共享管道的调用
    /// </summary>
    public class PipeCallDynamicProxyImpl : RealProxy, IRemotingTypeInfo
    {
        #region 字段定义
        /// <summary>
        /// 代理目标字段
        /// </summary>
        private string proxyTarget;
        /// <summary>
        /// 是否是同步调用
        /// </summary>
        private bool sync;
        /// <summary>
        /// 异步处理者侦听器
        /// </summary>
        private AyncListener ayncListener;
        /// <summary>
        /// 远程调用上下文ID
        /// </summary>
        private String innerCuid;
        #endregion
        /// <summary>
        /// 获取工作者,其目的是提供管道的行为。①若当前的调用使用Context支持，
        /// 则抓取全局调用调用上下文，再获取上下文中的共享管道并返回，②若当前
        /// 调用支持本地调用则抓取共享管道返回，③若不是远程调用且也不是本地调
        /// 用则抛出not in pipe异常类型
        /// </summary>
        /// <returns>管道类型worker,类型为IServiceWorker</returns>
        private IServiceWorker getWorker()
        {
            // The logical call context is tried first, so a worker that flows with the call wins
            // over one bound to the current thread.
            IServiceWorker worker = ContextUtil.GetWorkerFromLogicalCallContext();
            if (worker != null)
            {
                return worker;
            }

            IServiceWorker threadWorker = ContextUtil.GetWorkerFromThreadLocal();
            if (threadWorker != null)
            {
                return threadWorker;
            }
            // Outside any pipe both lookups come back empty and the call fails with
            // MethodAccessException, so getWorker never returns null.
            throw new MethodAccessException("not in pipe");
        }
        /// <summary>
        /// 同步调用目标方法
        /// </summary>
        /// <param name="method">目标方法MethodBase类型</param>
        /// <param name="args">参数列表</param>
        /// <returns>调用返回类型为当前的Object类型</returns>
        public Object SyncInvoke(MethodBase method, Object[] args)
        {
            Object result = null;
            MethodInfo mi = (MethodInfo)method;
            IServiceWorker worker = this.getWorker();
            if (worker == null)
            {
                throw new MethodAccessException("not in pipe");
            }
            result = worker.InvokeWork(mi, args);
            return result;
        }
        /// <summary>
        /// 异步调用远端共享类型管道，异步调用的服务端默认采用共享式分发队列进行
        /// </summary>
        /// <param name="method">进行http调用目标代理方法对象MethodBase类型，表示方法Method</param>
        /// <param name="parameters">进行http调用目标方法的参数列表，类型为Object[]类型</param>
        public void AyncInvoke(MethodBase method, Object[] parameters)
        {
            IServiceWorker worker = this.getWorker();
            // Workers of type BroadCastWorker are sent through InvokeWorkAync2, and all other
            // workers through InvokeWorkAync.
            if (worker is BroadCastWorker)
            {
                worker.InvokeWorkAync2(method, parameters);
            }
            else
            {
                worker.InvokeWorkAync(method, parameters);
            }
        }
        /// <summary>
        /// 强制转换特性的支持，默认均返回true
        /// </summary>
        /// <param name="toType">强制转换的类型toType</param>
        /// <param name="obj">进行强制转换的对象</param>
        /// <returns>返回是否强制转换成功的bool类型</returns>
        public bool CanCastTo(Type toType, object obj)
        {
            // Any cast of the transparent proxy succeeds.
            return true;
        }

        /// <summary>
        /// Assigning TypeName changes only the name; unlike ProxyTarget, it does not refresh the
        /// listener or the sync flag.
        /// </summary>
        public string TypeName
        {
            get
            {
                return proxyTarget;
            }
            set
            {
                this.proxyTarget = value;
            }
        }

        public override IMessage Invoke(IMessage message)
        {
            IConstructionCallMessage constructionMessage = message as IConstructionCallMessage;
            if (constructionMessage != null)
            {
                IConstructionReturnMessage iCRM = this.InitializeServerObject(constructionMessage);
                // The transparent proxy is published through remoting before the construction
                // result is returned.
                RemotingServices.Marshal((MarshalByRefObject)GetTransparentProxy());
                return iCRM;
            }
            else
            {
                IMethodCallMessage call = message as IMethodCallMessage;
                MethodBase methodBase = call.MethodBase;
                // sync keeps its default false until ProxyTarget is set, so calls made earlier go
                // the asynchronous way.
                if (sync)
                {
                    MethodInfo mi = (MethodInfo)methodBase;
                    return new ReturnMessage(SyncInvoke(mi, call.Args), null, 0, null, call);
                }
                else
                {
                    AyncInvoke(methodBase, call.Args);
                    // The caller gets null at once and does not wait for the worker.
                    return new ReturnMessage(null, null, 0, null, call);
                }
            }
        }
        /// <summary>
        /// 代理目标的get/set方法
        /// </summary>
        public string ProxyTarget
        {
            get
            {
                return proxyTarget;
            }
            set
            {
                //设置target同时进行调用类型的相关的取值
                this.proxyTarget = value;
                // Type.GetType must be able to resolve the name, which usually means it is
                // assembly-qualified. The type must also expose a public static parameterless
                // GetServiceKey that returns the key string.
                Type targetType = Type.GetType(proxyTarget);
                MethodInfo mi = targetType.GetMethod("GetServiceKey", BindingFlags.Public | BindingFlags.Static);
                string idKey = (string)mi.Invoke(null, null);
                ServiceEntity entity = AyncListener.getService(idKey);
                //如果是异步服务，并且名称存在
                if (entity != null)
                {
                    ayncListener = entity.Lisenter;
                    this.sync = entity.Sync;
                }
                else
                {
                    ayncListener = new AyncListener(this.proxyTarget);
                    sync = ayncListener.isSync();
                }
            }
        }
    }
}
