using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// An authorisation of a board.
    /// </summary>
    [Serializable]
    public class BoardAuth
    {
    }
}
