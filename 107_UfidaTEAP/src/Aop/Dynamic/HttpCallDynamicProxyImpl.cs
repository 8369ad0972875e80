/*
 * Intercepts calls on a transparent proxy and hands each one to a single HttpCallServiceWorker
 * that is shared by all calls on this proxy. The construction message creates that worker and
 * publishes the proxy. Setting ProxyTarget afterwards builds an AyncListener for the target name
 * and takes the sync flag from it. Each method call then either waits for the worker's result or
 * starts asynchronous work and returns null. ProxyTarget has to be assigned after the construction
 * call, because its setter reads the worker's InnerCuid.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Reflection;
using Ufida.T.EAP.Aop.Anno;
using Ufida.T.EAP.Aop.Client;
using Ufida.T.EAP.Logging;


namespace Ufida.T.EAP.Aop.Dynamic
{
    /// <summary>
    /// AOP框架增强的动态代理类的实现，该实现提供了对注解的支持
    /// ，此外还根据调用是否异步调用进行调用。该类对应的函数调用逻辑为：
    /// ①若调用非注解的异步调用，则默认进行异步调用服务；②若调用注解了的异步调用，
    /// 则根据类注解中的服务标识和方法注解中的服务标识分别进行异步调用，如果类注解和方法
    /// 注解均指代了服务端，则采用的服务端服务逻辑；如果要进行异步调用的服务端的标识为
    /// 当前应用自己时，则根据应用的applicationname配置抓取全局调用上下文，如果判断若
    /// 不能做到，则作为本地线程进行调用返回调用结果。
    /// </summary>
    public class HttpCallDynamicProxyImpl : RealProxy, IRemotingTypeInfo
    {
        #region 字段
        /// <summary>
        /// 代理目标字段
        /// </summary>
        private string proxyTarget;
        /// <summary>
        /// http调用服务对象字段
        /// </summary>
        private HttpCallServiceWorker clientServiceWorker;
        /// <summary>
        /// 是否为同步调用
        /// </summary>
        private bool sync;
        /// <summary>
        /// 异步处理者侦听器
        /// </summary>
        private AyncListener aynclistener;
        /// <summary>
        /// 远程调用上下文ID
        /// </summary>
        private String innerCuid;
        #endregion
        /// <summary>
        /// 同步调用目标方法
        /// </summary>
        /// <param name="method">目标方法MethodBase类型</param>
        /// <param name="args">参数列表</param>
        /// <returns>调用返回类型为当前的Object类型</returns>
        public Object SyncInvoke(MethodBase method, Object[] args)
        {
            Object result = null;
            //同步调用http服务
            //将当前的代理对象数据信息注册给远程调用对象
            this.clientServiceWorker.ProxyTarget = proxyTarget;
            // The cast assumes the intercepted member is a method; constructors arrive in Invoke
            // as construction messages and take the other branch.
            MethodInfo mi = (MethodInfo)method;
            result = this.clientServiceWorker.InvokeWork(mi, args);
            //将mi转化为MethodInfo类型进行的目的是同步时是请求式，所以调用是同步调用，
            //同步调用的效果等同于直接通过http访问调用对象的方法
            return result;
        }

        /// <summary>
        /// 异步调用，异步调用的服务端默认采用共享式分发队列
        /// </summary>
        /// <param name="method">进行http调用目标代理方法对象MethodBase类型，表示方法Method</param>
        /// <param name="parameters">进行http调用目标方法的参数列表，类型为Object[]类型</param>
        public void AyncInvoke(MethodBase method, Object[] parameters)
        {
            // The worker is shared by all calls on this proxy, so its target is rewritten from the
            // field before each asynchronous send, as SyncInvoke does.
            this.clientServiceWorker.ProxyTarget = proxyTarget;
            this.clientServiceWorker.InvokeWorkAync(method, parameters);
        }

        /// <summary>
        /// 强制转换特性的支持
        /// </summary>
        /// <param name="toType">强制转换的类型toType</param>
        /// <param name="obj">进行强制转换的对象</param>
        /// <returns>返回是否强制转换成功的bool类型</returns>
        public bool CanCastTo(Type toType, object obj)
        {
            // Always true, so the transparent proxy can be cast to any type without a check.
            return true;
        }

        /// <summary>
        /// 类型名成get/set方法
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

        /// <summary>
        /// 进行动态代理的invoke方法调用
        /// </summary>
        /// <param name="message">请求的Message消息</param>
        /// <returns>返回IMessage类型的调用结果</returns>
        public override IMessage Invoke(IMessage message)
        {
            IConstructionCallMessage constructionMessage = message as IConstructionCallMessage;
            if (constructionMessage != null)
            {
                IConstructionReturnMessage c = this.InitializeServerObject(constructionMessage);

                // Publishes the transparent proxy through remoting before the construction result
                // is returned.
                RemotingServices.Marshal((MarshalByRefObject)GetTransparentProxy());

                // The worker is created only here, so ProxyTarget and both invoke methods depend
                // on a construction call having run first.
                this.clientServiceWorker = new HttpCallServiceWorker();

                return c;
            }
            else
            {
                IMethodCallMessage call = message as IMethodCallMessage;
                MethodBase methodBase = call.MethodBase;
                // sync keeps its default false until ProxyTarget is set, so calls made before that
                // take the asynchronous path.
                if (sync)
                {
                    return new ReturnMessage(SyncInvoke(methodBase, call.Args), null, 0, null, call);
                }
                else
                {
                    AyncInvoke(methodBase, call.Args);
                    // The caller gets null at once and does not wait for the work sent to the
                    // worker.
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
                // A new listener is built on every assignment, so the sync flag follows the latest
                // target name.
                this.aynclistener = new AyncListener(this.proxyTarget);//新增监听器
                // Reads the worker created in Invoke; assigning ProxyTarget before the
                // construction call would hit a null worker.
                this.innerCuid = this.clientServiceWorker.InnerCuid;
                this.sync = aynclistener.isSync();
            }
        }
    }
}
