using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// A type (group) of data checks.
    /// </summary>
    [Serializable]
    public class DataCheckTypeDTO
    {
    }
}
