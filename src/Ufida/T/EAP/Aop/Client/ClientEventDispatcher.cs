using System.Threading;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// The rest of ClientEventDispatcher: its settings, the frames it sends, and waking its
    /// waiters.
    /// </summary>
    public partial class ClientEventDispatcher
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ClientEventDispatcher));

        private static int GetInt(string name, int defaultValue)
        {
            return ClientConstants.GetInt(name, defaultValue);
        }

        private byte[] getSendData(UEventInfo info)
        {
            return SpereTool.getTCPSendData(info);
        }

        private void notifyAll()
        {
            Monitor.PulseAll(this);
        }
    }
}
