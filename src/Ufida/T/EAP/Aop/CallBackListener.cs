using Ufida.T.EAP.Aop.Imp;

namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// The callback listener of an asynchronous call, with the broadcast listener it added.
    /// </summary>
    public class CallBackListener
    {
        public BroadcastListener broadcastListenerFunc;
    }
}
