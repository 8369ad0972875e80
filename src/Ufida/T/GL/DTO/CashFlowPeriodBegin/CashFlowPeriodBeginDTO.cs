using System;

namespace Ufida.T.GL.DTO.CashFlowPeriodBegin
{
    /// <summary>
    /// The period-begin amount of a cash-flow item.
    /// </summary>
    [Serializable]
    public class CashFlowPeriodBeginDTO
    {
    }
}
