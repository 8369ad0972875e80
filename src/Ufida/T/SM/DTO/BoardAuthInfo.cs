using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// An authorisation of a board, as updated.
    /// </summary>
    [Serializable]
    public class BoardAuthInfo
    {
    }
}
