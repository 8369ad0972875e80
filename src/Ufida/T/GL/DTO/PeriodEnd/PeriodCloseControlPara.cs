using System;

namespace Ufida.T.GL.DTO.PeriodEnd
{
    /// <summary>
    /// The control parameters of closing a period (结账).
    /// </summary>
    [Serializable]
    public class PeriodCloseControlPara
    {
    }
}
