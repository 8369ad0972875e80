/*
 * Answers confirm callbacks from the message middleware through IRestMessageConfirm. Every message
 * receives a newly constructed MessageReturn, whatever it contains.
 */
using System.Security.Cryptography;

namespace Ufida.T.EAP.Rest
{
    using Ufida.T.SM.MessageTransfer.Interface;
    using System.Web;
    using Ufida.T.EAP.Net;
    using Ufida.T.SM.Login.Interface;
    using Ufida.T.EAP.Core.Net;

    /// <summary>
    /// 消息中间件confirm回调函数消息
    /// </summary>
    public class RestMessageConfirm : IRestMessageConfirm
    {
        /// <summary>
        /// 接口的URL路径
        /// </summary>
        private readonly string confirmUrl;

        /// <summary>
        /// Confirm的消息处理方法
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public MessageReturn MessageConfirmProcess(MessageStruct message)
        {
            // The message is not read, so whatever MessageReturn's own constructor sets is the
            // reply.
            return new MessageReturn();
        }
    }
}
