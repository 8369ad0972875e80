using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// An attachment (scanned invoice file) of an AI invoice voucher.
    /// </summary>
    [Serializable]
    public class GLAIVoucherAttachmentDTO
    {
    }
}
