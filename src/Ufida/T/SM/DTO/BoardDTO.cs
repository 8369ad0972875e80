using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A dashboard board.
    /// </summary>
    [Serializable]
    public class BoardDTO
    {
    }
}
