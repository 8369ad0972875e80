using System;

namespace Ufida.T.GL.DTO.PeriodEnd
{
    /// <summary>
    /// The closing information of a period.
    /// </summary>
    [Serializable]
    public class PeriodCloseInfoDTO
    {
    }
}
