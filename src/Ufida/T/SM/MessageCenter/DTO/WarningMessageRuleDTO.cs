using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// A warning message rule.
    /// </summary>
    [Serializable]
    public class WarningMessageRuleDTO
    {
    }
}
