using System;

namespace Ufida.T.GL.DTO.GLReferenceDoc
{
    /// <summary>
    /// One cash-flow line of a reference document.
    /// </summary>
    [Serializable]
    public class ReferenceCashFlowInfoDTO
    {
    }
}
