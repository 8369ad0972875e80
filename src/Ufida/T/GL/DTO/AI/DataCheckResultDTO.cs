using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// One result line of a data check.
    /// </summary>
    [Serializable]
    public class DataCheckResultDTO
    {
    }
}
