/*
 * Starts a background thread running Run as soon as an instance is built, and keeps the given
 * broadcast listener and a private event queue for it. EndThread aborts that thread.
 */
using System.Threading;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Client
{
    public partial class BroadCastThread
    {
        private EventQuene events;
        private BroadcastListener listener;
        private object returnO;
        private string msg;
        private string identify;
        private Thread td;
        public BroadCastThread(BroadcastListener listener)
        {
            this.listener = listener;
            events = new EventQuene();
            td = new Thread(new ThreadStart(Run));
            // Background, so this thread does not keep the process alive once the foreground
            // threads end.
            td.IsBackground = true;
            td.Name = ClientConstants.GetParameterValue(ConstantParameter.profileName) +
                      ".ClientServiceWorker BroadCastThread";
            td.Start();
        }
        public void EndThread()
        {
            td.Abort();
        }
    }
}
