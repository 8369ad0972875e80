/*
 * Part of a service handler that turns a UEvent into a result and pushes it out through
 * sendMessage. realInvokeAndSend gets a UEventInfo and a ResultMessage from getResultMessage. It
 * copies the result's state, info and log ID onto the event info and hands it to sendMessage,
 * which is virtual and does nothing in this base class. getCompressFlagByLevel maps a compression
 * level to the serialization flag byte.
 */
using Newtonsoft.Json;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.AopException;
using Ufida.T.EAP.Aop.Imp;
using Ufida.T.EAP.Aop.Util;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Serialization;

namespace Ufida.T.EAP.Service.Handler
{
    public partial class BaseServiceHandler : IServiceHandler
    {
        /// <summary>
        /// realInvokeAndSend writes its warning through this field when no result message is
        /// produced, so the field must be assigned before that case runs.
        /// </summary>
        public ILog log;

        public virtual void sendMessage(UEventInfo info)
        {
        }
        /// <summary>
        /// 根据枚举 获取对应的数值
        /// </summary>
        private byte getCompressFlagByLevel(CompressionLevel level)
        {
            // Levels outside NonCompress and Compress1 to Compress9 fall to the default and get
            // the no-compression flag.
            switch (level)
            {
                case CompressionLevel.NonCompress:
                    return SerializationConst.COMPRESS_FLAG_NONE;
                case CompressionLevel.Compress1:
                    return SerializationConst.COMPRESS_FLAG_ONE;
                case CompressionLevel.Compress2:
                    return SerializationConst.COMPRESS_FLAG_TWO;
                case CompressionLevel.Compress3:
                    return SerializationConst.COMPRESS_FLAG_THREE;
                case CompressionLevel.Compress4:
                    return SerializationConst.COMPRESS_FLAG_FOUR;
                case CompressionLevel.Compress5:
                    return SerializationConst.COMPRESS_FLAG_FIVE;
                case CompressionLevel.Compress6:
                    return SerializationConst.COMPRESS_FLAG_SIX;
                case CompressionLevel.Compress7:
                    return SerializationConst.COMPRESS_FLAG_SEVEN;
                case CompressionLevel.Compress8:
                    return SerializationConst.COMPRESS_FLAG_EIGHT;
                case CompressionLevel.Compress9:
                    return SerializationConst.COMPRESS_FLAG_NINE;
                default:
                    return SerializationConst.COMPRESS_FLAG_NONE;
            }
        }
        public void realInvokeAndSend(object state, string cuid, string sessionID)
        {
            ResultMessage resultMsg;
            // state must be a UEvent; any other object makes the cast throw.
            UEventInfo uei = getResultMessage((UEvent)state, cuid, out resultMsg);
            if (null != resultMsg)
            {
                // sendMessage is still called when uei is null, so overrides must accept null.
                if (null != uei)
                {
                    uei.state = resultMsg.state;
                    uei.title = resultMsg.info;
                    uei.logID = resultMsg.logid;
                }
                sendMessage(uei);
            }
            else
                log.Warn("resultMessage is null." + this.GetType().FullName);
        }
    }
}
