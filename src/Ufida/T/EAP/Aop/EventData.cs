using System;

namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// The kinds of event objects the TCP frames carry.
    /// </summary>
    public sealed class EventData
    {
        private EventData()
        {
        }

        [Serializable]
        public class UEvent_IOC_1_Info_Msg
        {
            public byte compress;
            public byte encrypt;
        }

        [Serializable]
        public class UEvent_IOC_1_Info_Sync
        {
        }

        [Serializable]
        public class UEvent_IOC_1_Info_Normal
        {
        }

        /// <summary>
        /// A message that asks for compression and encryption of its frame.
        /// </summary>
        [Serializable]
        public class UEvent_IOC_2_Info_Msg_Bast
        {
            public byte compress;
            public byte encrypt;
        }

        [Serializable]
        public class UEvent_IOC_2_Info_Msg_Wait : UEvent_IOC_2_Info_Msg_Bast
        {
        }
    }
}
