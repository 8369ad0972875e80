using System;
using Ufida.T.EAP.Aop.Imp;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The rest of BroadCastThread: it hands each broadcast queued for it to its listener.
    /// </summary>
    public partial class BroadCastThread
    {
        public void addBroadcast(BroadcastInfo info)
        {
            events.Add(info);
        }

        private void Run()
        {
            while (true)
            {
                BroadcastInfo info = (BroadcastInfo)events.removeFirst();
                try
                {
                    listener(info, info.getMessage(), identify);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
