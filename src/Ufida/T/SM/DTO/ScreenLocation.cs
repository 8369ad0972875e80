using System;

namespace Ufida.T.SM.DTO
{
    /// <summary>
    /// The location of a board on a screen.
    /// </summary>
    [Serializable]
    public class ScreenLocation
    {
    }
}
