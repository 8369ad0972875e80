namespace Ufida.T.EAP.Core.Net
{
    using System;

    /// <summary>
    /// 消息处理的返回
    /// </summary>
    [Serializable]
    public class MessageReturn
    {
    }
}
