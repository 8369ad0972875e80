using System;
using System.Net;
using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The rest of ExceptionFactory: the errors a remote call can end with.
    /// </summary>
    public partial class ExceptionFactory
    {
        public static Exception GetTimeoutEx()
        {
            return new TimeoutException("The service call timed out.");
        }

        public static Exception GetConnectEx()
        {
            return new WebException("The service server cannot be connected.", WebExceptionStatus.ConnectFailure);
        }

        public static Exception GetServiceChannelClosedEx()
        {
            return new WebException("The service channel is closed.", WebExceptionStatus.ConnectionClosed);
        }

        public static Exception GetSendMessageEx()
        {
            return new WebException("The service call could not be sent.", WebExceptionStatus.SendFailure);
        }

        public static Exception GetNotMyResponseMessageEx()
        {
            return new InvalidOperationException("The answer belongs to another call.");
        }

        public static Exception GetunKnowenException()
        {
            return new Exception(EventConstants.REFUSEMESSAGE);
        }
    }
}
