using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// The condition a data check or a scan of all data runs with.
    /// </summary>
    [Serializable]
    public class DataCheckConditionDTO
    {
    }
}
