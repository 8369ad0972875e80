using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// An AI-recognised invoice voucher of the GL.
    /// </summary>
    [Serializable]
    public class GLAIVoucherDTO
    {
    }
}
