using System;

namespace Ufida.T.GL.DTO.AI.json
{
    /// <summary>
    /// The invoice information that the platform sends back after issuing (发票回传信息).
    /// </summary>
    [Serializable]
    public class GLAIVoucherInvoiceDTO
    {
    }
}
