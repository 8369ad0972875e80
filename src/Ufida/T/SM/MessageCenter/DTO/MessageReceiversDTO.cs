using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// The receivers of a message.
    /// </summary>
    [Serializable]
    public class MessageReceiversDTO
    {
    }
}
