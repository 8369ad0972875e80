using System;

namespace Ufida.T.GL.DTO.SummarySet
{
    /// <summary>
    /// A summary (摘要) rule.
    /// </summary>
    [Serializable]
    public class SummarySetDTO
    {
    }
}
