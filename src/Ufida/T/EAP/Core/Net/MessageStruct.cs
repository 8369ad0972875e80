namespace Ufida.T.EAP.Core.Net
{
    using System;

    /// <summary>
    /// 消息中间件的消息
    /// </summary>
    [Serializable]
    public class MessageStruct
    {
    }
}
