using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// A data check (数据检查) definition.
    /// </summary>
    [Serializable]
    public class DataCheckDTO
    {
    }
}
