using System;
using System.Collections;
using Ufida.T.EAP.Aop.Http;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The rest of UEventInfo: the type and content of a channel event, and the request and
    /// result fields that the service handlers read and write.
    /// </summary>
    public sealed partial class UEventInfo
    {
        private object type;
        private object content;

        /// <summary>
        /// An event of a type (EventConstants) with its content.
        /// </summary>
        public UEventInfo(object type, object content)
        {
            this.type = type;
            this.content = content;
        }

        public object getType()
        {
            return type;
        }

        public object getContent()
        {
            return content;
        }

        public void setContent(object content)
        {
            this.content = content;
        }

        public string Code { get; set; }
        public string Key { get; set; }
        public int Route { get; set; }
        public string Signal { get; set; }
        public object MESSAGE { get; set; }
        public string Uid { get; set; }
        public string Identify { get; set; }
        public string Indentify { get; set; }
        public object SignalResult { get; set; }
        public object Result { get; set; }
        public object Info { get; set; }
        public string CalleeApp { get; set; }
        public bool Persist { get; set; }
        public int Priority { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public object SessionInfo { get; set; }
        public object CustData { get; set; }
        public bool HasDeviceInfo { get; set; }
        public object DeviceInfo { get; set; }
        public object PF { get; set; }

        /// <summary>
        /// The result of a call sent back over HTTP: the value (or exception), the tables attached
        /// to it, and how it is to be read.
        /// </summary>
        public object euft;
        public adtTrueFalse adtFlag = adtTrueFalse.None;
        public ArrayList adts;
        public NeedPersister needPersister = NeedPersister.FALSE;
        public StackTraceType stackTraceType = StackTraceType.None;
        public int state;
        public string title;
        public string logID;
    }
}
