using System;

namespace Ufida.T.GL.DTO.PeriodLossProfitTransform
{
    /// <summary>
    /// The period profit/loss transfer (期间损益结转).
    /// </summary>
    [Serializable]
    public class PeriodLossProfitTransFormDTO
    {
    }
}
