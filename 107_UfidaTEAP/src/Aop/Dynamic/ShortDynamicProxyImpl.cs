/*
 * Intercepts calls on a transparent proxy and sends each one through a new HttpCallServiceWorker
 * created for that call. Setting ProxyTarget builds an AyncListener for the target name and takes
 * the sync flag from it. After that, Invoke either returns the worker's result or starts
 * asynchronous work and returns null. Between calls, only the target name and the sync flag are
 * kept on the proxy.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Reflection;
using Ufida.T.EAP.Aop.Client;
namespace Ufida.T.EAP.Aop.Dynamic
{
    /// <summary>
    /// AOP框架增强的动态代理类的实现，该实现提供了对注解的支持，
    /// 此外还根据调用是否异步调用进行调用。该类对应的函数调用逻
    /// 辑为：①若调用非注解的异步调用，则判断若支持LoadBalance则
    /// 指定负载均衡标识，否则实现Http调用进行调用，若为单点则进行
    /// 同步调用，控制的Http调用其相应的最大时间是系统默认的抓取
    /// 时间，若调用失败则重新调用一次；②若调用注解了的异步调用，
    /// 则根据类注解中的服务标识和方法注解中的服务标识分别进行异步
    /// 调用，如果类注解和方法注解均指代了服务端，则采用的服务端服
    /// 务逻辑；如果要进行异步调用的服务端的标识为当前应用自己时，则
    /// 根据应用的applicationname配置抓取全局调用上下文，如果判断若
    /// 不能做到，则作为本地线程进行调用返回调用结果。
    /// </summary>
    public class ShortDynamicProxyImpl : RealProxy, IRemotingTypeInfo
    {
        #region 字段定义
        /// <summary>
        /// 代理目标字段
        /// </summary>
        private string proxyTarget;
        /// <summary>
        /// 是否为同步调用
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
        /// <summary>
        /// 真实类型名称字段
        /// </summary>
        private string realClassName;
        /// <summary>
        /// 默认的服务器的主机地址和端口
        /// </summary>
        private String hostAndPort;
        #endregion
        /// <summary>
        /// 类型强制转换
        /// </summary>
        /// <param name="toType">强制转换的类型Type类型的toType字段</param>
        /// <param name="obj">强制转换的对象，类型为Object</param>
        /// <returns>强制转换的布尔值,其类型为Bool,实现若能强制转换则
        /// 抓取强制转换的目标返回true，否则返回false
        /// </returns>
        public bool CanCastTo(Type toType, object obj)
        {
            // Always true, so any cast of the transparent proxy is accepted.
            return true;
        }
        /// <summary>
        /// 类型名称get/set方法的实现,强制转换的目标类型的类型名称字段
        /// </summary>
        public string TypeName
        {
            get
            {
                // TypeName reads realClassName, not proxyTarget, so it has no effect on the target
                // used for calls.
                return realClassName;
            }
            set
            {
                this.realClassName = value;
            }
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
            // A new worker per call means no worker state carries over between calls, and
            // construction does not need to create one.
            HttpCallServiceWorker clientServiceWorker = new HttpCallServiceWorker();
            clientServiceWorker.ProxyTarget = proxyTarget;
            MethodInfo mi = (MethodInfo)method;
            result = clientServiceWorker.InvokeWork(mi, args);
            return result;
        }
        /// <summary>
        /// 异步调用，异步调用的服务端默认采用共享式分发队列
        /// </summary>
        /// <param name="method">进行http调用目标代理方法对象MethodBase类型，表示方法Method</param>
        /// <param name="parameters">进行http调用目标方法的参数列表，类型为Object[]类型</param>
        public void AyncInvoke(MethodBase method, Object[] parameters)
        {
            // As in SyncInvoke, the worker lives only for this call and gets the current target
            // name before sending.
            HttpCallServiceWorker clientServiceWorker = new HttpCallServiceWorker();
            clientServiceWorker.ProxyTarget = proxyTarget;
            clientServiceWorker.InvokeWorkAync(method, parameters);
        }

        /// <summary>
        /// invoke方法的代理实现调用，该调用判断是否为异步调用
        /// 并针对判断进行单点调用或Http调用服务
        /// </summary>
        /// <param name="message">客户端请求的类型为IMessage的消息数据</param>
        /// <returns>调用的返回结果，数据类型为IMessage消息数据类型</returns>
        public override IMessage Invoke(IMessage message)
        {
            IConstructionCallMessage constructionMessage = message as IConstructionCallMessage;
            if (constructionMessage != null)
            {
                IConstructionReturnMessage iCRM = this.InitializeServerObject(constructionMessage);

                // The proxy is published through remoting before the construction result goes
                // back.
                RemotingServices.Marshal((MarshalByRefObject)GetTransparentProxy());
                return iCRM;
            }
            else
            {
                IMethodCallMessage call = message as IMethodCallMessage;
                MethodBase methodBase = call.MethodBase;
                // Before ProxyTarget is set, sync is false, so calls go through the asynchronous
                // path.
                if (sync)
                {
                    return new ReturnMessage(SyncInvoke(methodBase, call.Args), null, 0, null, call);
                }
                else
                {
                    AyncInvoke(methodBase, call.Args);
                    // The caller receives null without waiting for the asynchronous work.
                    return new ReturnMessage(null, null, 0, null, call);
                }
            }
        }
        /// <summary>
        /// get/set方法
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
                // Each assignment replaces the listener, so the sync flag follows the latest
                // target name.
                this.ayncListener = new AyncListener(this.proxyTarget);//新增监听器
                this.sync = ayncListener.isSync();
            }
        }
    }

}
