using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A report shown on a board.
    /// </summary>
    [Serializable]
    public class BoardReport
    {
    }
}
