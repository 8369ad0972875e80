using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The reports of a board, as saved.
    /// </summary>
    [Serializable]
    public class BoardReportItem
    {
    }
}
