using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A board as listed for a user.
    /// </summary>
    [Serializable]
    public class BoardInfo
    {
    }
}
