using System;

namespace Ufida.T.GL.DTO.PeriodEnd
{
    /// <summary>
    /// The profit/loss transfer state of a period (结转损益状态).
    /// </summary>
    [Serializable]
    public class PeriodCloseNewYearStatus
    {
    }
}
