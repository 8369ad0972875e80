using System;

namespace Ufida.T.GL.DTO.PeriodEnd
{
    /// <summary>
    /// An auxiliary-accounting item of the period-end processing.
    /// </summary>
    [Serializable]
    public class PeriodEndAuxDTO
    {
    }
}
