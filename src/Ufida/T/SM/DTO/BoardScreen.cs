using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// A screen that boards are shown on.
    /// </summary>
    [Serializable]
    public class BoardScreen
    {
    }
}
