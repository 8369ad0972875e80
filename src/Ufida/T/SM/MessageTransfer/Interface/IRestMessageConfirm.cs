namespace Ufida.T.SM.MessageTransfer.Interface
{
    using Ufida.T.EAP.Core.Net;

    /// <summary>
    /// 消息中间件confirm回调
    /// </summary>
    public interface IRestMessageConfirm
    {
        MessageReturn MessageConfirmProcess(MessageStruct message);
    }
}
