using System;

namespace Ufida.T.GL.DTO.GLTempDoc
{
    /// <summary>
    /// One cash-flow line of a temporary GL document.
    /// </summary>
    [Serializable]
    public class TempCashFlowInfoDTO
    {
    }
}
