using System;

namespace Ufida.T.GL.DTO.AI.DX
{
    /// <summary>
    /// A request to sync departments, sent with a confirmation.
    /// </summary>
    [Serializable]
    public class RequestSynDept
    {
    }
}
