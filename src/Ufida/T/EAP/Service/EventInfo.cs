using System;

namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// A broadcast to the named clients: its kind and its data.
    /// </summary>
    [Serializable]
    public class EventInfo
    {
        public EventInfo(string[] targets, BroadcastType type, SmartData data)
        {
            Targets = targets;
            Type = type;
            Data = data;
        }

        public string[] Targets { get; private set; }

        public BroadcastType Type { get; private set; }

        public SmartData Data { get; private set; }
    }
}
