using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// A data check of the financial reports (TUFO).
    /// </summary>
    [Serializable]
    public class DataCheckTUFODTO
    {
    }
}
