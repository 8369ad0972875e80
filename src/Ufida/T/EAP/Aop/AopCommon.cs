using System.Collections.Generic;
using Ufida.T.EAP.Aop.Imp;

namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// The session and broadcast listeners of the service channel.
    /// </summary>
    public sealed class AopCommon
    {
        private AopCommon()
        {
        }

        /// <summary>
        /// The session the channel's services run in: the current one unless set.
        /// </summary>
        public static string SessionId { get; set; }

        public static List<BroadcastListener> BroadcastListeners { get; set; }
    }
}
