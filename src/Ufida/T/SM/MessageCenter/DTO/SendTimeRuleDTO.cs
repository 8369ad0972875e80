using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// A send-time rule of messages.
    /// </summary>
    [Serializable]
    public class SendTimeRuleDTO
    {
    }
}
