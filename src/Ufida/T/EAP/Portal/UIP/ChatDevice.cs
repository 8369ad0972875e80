using System;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// A camera that calls the user.
    /// </summary>
    [Serializable]
    public class ChatDevice
    {
        public string ClientID { get; set; }

        public object Sender { get; set; }

        public object SenderName { get; set; }

        /// <summary>
        /// Whether the call was started here.
        /// </summary>
        public bool Source { get; set; }
    }
}
