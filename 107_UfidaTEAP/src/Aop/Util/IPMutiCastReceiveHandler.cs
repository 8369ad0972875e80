/*
 * A thread class, derived from SupportClass.ThreadClass, for multicast receiving. Its state is a
 * UdpClient, the multicast address, a remote endpoint, a queue of events, a list of listeners and
 * an error event. It also has running and pleaseWaiting flags and three separate lock objects for
 * reading, writing and broadcasting.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using com.ufida.web.action;
    using Ufida.T.EAP.Aop.Imp;
    using Ufida.T.EAP.ErrorInfo.Base;
    using Ufida.T.EAP.Logging;
    using Ufida.Framework.SmartNet.Aop.ConfService.FrameWork;
    using System.Collections;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using Ufida.T.EAP.Core.Exceptions;
    using Ufida.T.EAP.ErrorInfo;
    using static Ufida.T.EAP.Aop.Config;

    public sealed class IPMutiCastReceiveHandler : SupportClass.ThreadClass
    {
        private bool running;
        private bool pleaseWaiting;
        private EventQuene events;
        private object READ_LOCK;
        private object WRITE_LOCK;
        private object BOARDCAST_LOCK;
        private UEventInfo error;
        private UdpClient udpClient;
        private IPAddress multicastaddress;
        private IPEndPoint remotePoint;
        private IList mutiCastListeners;
        private const int receiveWaitTime = 5;
    }
}
