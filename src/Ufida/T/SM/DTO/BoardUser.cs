using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A user of a board.
    /// </summary>
    [Serializable]
    public class BoardUser
    {
    }
}
