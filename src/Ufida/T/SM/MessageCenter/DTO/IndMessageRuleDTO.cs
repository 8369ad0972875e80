using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// A message rule of the message center.
    /// </summary>
    [Serializable]
    public class IndMessageRuleDTO
    {
    }
}
