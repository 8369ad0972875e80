using System;

namespace Ufida.T.GL.DTO.AI
{
    /// <summary>
    /// The feedback of an invoice-issuing result.
    /// </summary>
    [Serializable]
    public class GLAIInvoiceResultFeedbackDTO
    {
    }
}
