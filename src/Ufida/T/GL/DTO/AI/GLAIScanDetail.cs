using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// One recorded invoice scan (发票扫描明细).
    /// </summary>
    [Serializable]
    public class GLAIScanDetail
    {
    }
}
