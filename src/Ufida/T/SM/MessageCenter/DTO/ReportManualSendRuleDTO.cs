using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// A rule for sending a report by hand.
    /// </summary>
    [Serializable]
    public class ReportManualSendRuleDTO
    {
    }
}
