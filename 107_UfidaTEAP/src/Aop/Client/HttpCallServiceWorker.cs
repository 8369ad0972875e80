/*
 * Holds the per-instance state for calling server services over HTTP as an IServiceWorker. This
 * covers the target URL, the connection user and password, a cookie container, the client id and
 * an optional query string. It also holds prebuilt exception objects for timeout, connection,
 * closed-channel, send, foreign-response and unknown failures.
 */
using System;
using System.Net;
using Ufida.T.EAP.Aop.Util;
using static Ufida.T.EAP.Aop.Util.SupportClass;
using Ufida.T.EAP.DataStruct.Interface;
using Ufida.T.EAP.Logging;
using Ufida.T.SM.UIP; 
using Ufida.T.DataStruct;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// this <code>HttpCallServiceWorker</code> is called by proxy to invoke the server-service. it manager and encapsulate the aop communication strategies.
    /// and also it handlers the broadcast.
    /// </summary>
    public partial class HttpCallServiceWorker : IServiceWorker
    {
        /// <summary>
        /// Delegate shapes for running a call asynchronously and for passing its result to an
        /// AyncListener.
        /// </summary>
        private delegate void AyncCallDelegate(UEventInfo ei, AyncListener listener);
        private delegate void AyncNotifyDelegate(AyncListener listener, object obj);
        private static readonly ILog Log = LogManager.GetLogger(typeof(HttpCallServiceWorker));
        private string httpCallUrl;
        private string connUser;
        private string connPassword;
        /// <summary>
        /// One container per instance, so requests that use it share the cookies the server sets.
        /// </summary>
        private CookieContainer cc = new CookieContainer();
        private string cuid;
        private string queryString=null;
     
        // 一些请求过程的异常对象
        private Exception timeoutEx = ExceptionFactory.GetTimeoutEx();
        private Exception connectEx = ExceptionFactory.GetConnectEx();
        private Exception serviceChannelClosedEx =  ExceptionFactory.GetServiceChannelClosedEx();
        private Exception sendMessageEx = ExceptionFactory.GetSendMessageEx();
        private Exception notMyResponseMessageEx =  ExceptionFactory.GetNotMyResponseMessageEx();
        private Exception unKnowenException = ExceptionFactory.GetunKnowenException();
    }
}
