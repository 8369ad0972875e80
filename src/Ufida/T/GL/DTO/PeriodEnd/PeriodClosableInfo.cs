using System;

namespace Ufida.T.GL.DTO.PeriodEnd
{
    /// <summary>
    /// Whether a period can be closed, and why not.
    /// </summary>
    [Serializable]
    public class PeriodClosableInfo
    {
    }
}
