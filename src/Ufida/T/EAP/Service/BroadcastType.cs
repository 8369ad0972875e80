using System;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// The kind of a server broadcast, sent as its signal.
    /// </summary>
    [Serializable]
    public sealed class BroadcastType
    {
        public static readonly BroadcastType UNREGISTEREVENT = new BroadcastType("UNREGISTEREVENT");

        private BroadcastType(string type)
        {
            Type = type;
        }

        public string Type { get; private set; }
    }
}
