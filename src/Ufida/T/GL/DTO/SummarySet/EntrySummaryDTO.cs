using System;

namespace Ufida.T.GL.DTO.SummarySet
{
    /// <summary>
    /// The summary of an entry converted by the summary rules.
    /// </summary>
    [Serializable]
    public class EntrySummaryDTO
    {
    }
}
