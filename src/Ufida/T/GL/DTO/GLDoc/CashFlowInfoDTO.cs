using System;

namespace Ufida.T.GL.DTO.GLDoc
{
    /// <summary>
    /// One cash-flow line of a GL document.
    /// </summary>
    [Serializable]
    public class CashFlowInfoDTO
    {
    }
}
